// Stands in for the Android platform: the soft keyboard service (the device types through its `type` command instead).
namespace Android.Views.InputMethods
{
	public class InputMethodManager : Java.Lang.Object
	{
	}
}
