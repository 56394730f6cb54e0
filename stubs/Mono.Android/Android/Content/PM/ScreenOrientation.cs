// Stands in for the Android platform: activity screen orientations (recorded only; the device has no screen to turn).
namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1
	}
}
