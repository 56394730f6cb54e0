// Stands in for the Android platform: the app's Application, created once by the device before any activity.
using Android.Content;

namespace Android.App
{
	public class Application : Context
	{
		public virtual void OnCreate ()
		{
		}
	}
}
