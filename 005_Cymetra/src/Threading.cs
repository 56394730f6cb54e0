using System;
using System.Threading.Tasks;

using Android.OS;

namespace Cymetra
{
	/// <summary>
	/// Runs work on the UI thread (the main looper) or on a worker thread.
	/// </summary>
	public static class Threading
	{
		private static bool IsMainThread {
			get {
				return Looper.MyLooper () == Looper.MainLooper;
			}
		}

		/// <summary>
		/// Runs the action at once when called on the UI thread, else posts it there.
		/// </summary>
		public static void InvokeOnMainThread (Action action)
		{
			if (IsMainThread) {
				action ();
			} else {
				new Handler (Looper.MainLooper).Post (action);
			}
		}

		/// <summary>
		/// Runs work on a worker thread, then completed (which may be null) on the UI thread.
		/// </summary>
		public static void InvokeOnWorkerThread (Action work, Action completed)
		{
			Task.Run (() => {
				work ();
				if (completed != null) {
					InvokeOnMainThread (completed);
				}
			});
		}

		public static void Sleep (int milliseconds)
		{
			System.Threading.Thread.Sleep (milliseconds);
		}
	}
}
