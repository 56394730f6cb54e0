// Stands in for the Android platform: the screen's size; the device draws no pixels and reports a 720 x 1280 portrait screen.
namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; } = 720;

		public int HeightPixels { get; set; } = 1280;
	}
}
