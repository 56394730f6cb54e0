// Stands in for the Android platform: wake locks (there is no screen to keep on).
using System;

namespace Android.OS
{
	[Flags]
	public enum WakeLockFlags
	{
		ScreenDim = 6
	}

	public class PowerManager : Java.Lang.Object
	{
		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag)
		{
			return new WakeLock ();
		}

		public class WakeLock : Java.Lang.Object
		{
			public void Acquire ()
			{
			}

			public void Release ()
			{
			}
		}
	}
}
