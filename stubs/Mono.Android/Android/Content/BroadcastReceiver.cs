// Stands in for the Android platform: a receiver of broadcast intents (nothing is broadcast here).
namespace Android.Content
{
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}
}
