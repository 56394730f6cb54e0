// Stands in for the Android platform: activity screen orientations (recorded only; the device has no screen to turn).
namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}
}
