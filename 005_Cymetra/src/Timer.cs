using System;

namespace Cymetra
{
	/// <summary>
	/// Calls back once on the UI thread after the given number of seconds, unless invalidated
	/// first.
	/// </summary>
	public class Timer : IDisposable
	{
		private System.Threading.Timer _timer;
		private Action _callback;

		public Timer (int seconds, Action callback)
		{
			_callback = callback;
			_timer = new System.Threading.Timer (Fire, null, seconds * 1000, System.Threading.Timeout.Infinite);
		}

		private void Fire (object state)
		{
			var callback = _callback;
			_callback = null;
			if (callback != null) {
				Threading.InvokeOnMainThread (callback);
			}
		}

		public void Invalidate ()
		{
			_callback = null;
			_timer.Change (System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
		}

		public void Dispose ()
		{
			Invalidate ();
			_timer.Dispose ();
		}
	}
}
