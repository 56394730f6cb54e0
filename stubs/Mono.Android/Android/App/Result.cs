// Stands in for the Android platform: activity result codes.
namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1
	}
}
