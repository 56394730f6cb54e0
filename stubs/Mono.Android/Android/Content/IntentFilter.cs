// Stands in for the Android platform: the broadcast actions a receiver listens for.
namespace Android.Content
{
	public class IntentFilter : Java.Lang.Object
	{
		public IntentFilter (string action)
		{
			Action = action;
		}

		internal string Action { get; private set; }
	}
}
