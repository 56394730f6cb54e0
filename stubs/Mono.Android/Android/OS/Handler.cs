// Stands in for the Android platform: posts actions to a looper's thread.
using System;

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		private readonly Looper _looper;

		public Handler (Looper looper)
		{
			_looper = looper ?? throw new ArgumentNullException (nameof (looper));
		}

		public bool Post (Action action)
		{
			_looper.Enqueue (action, 0);
			return true;
		}
	}
}
