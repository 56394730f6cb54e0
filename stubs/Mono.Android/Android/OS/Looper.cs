// Stands in for the Android platform: the main looper, one UI thread (started on first use) that runs posted actions in order.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		private sealed class Entry
		{
			public long Due;
			public Action Action;
		}

		private static readonly object _createLock = new object ();
		private static readonly Stopwatch _clock = Stopwatch.StartNew ();
		private static Looper _main;

		private readonly object _lock = new object ();
		private readonly List<Entry> _queue = new List<Entry> ();
		private readonly Thread _thread;
		private bool _running;
		private Exception _lastException;

		private Looper ()
		{
			_thread = new Thread (Loop) { IsBackground = true, Name = "main" };
			_thread.Start ();
		}

		public static Looper MainLooper {
			get {
				lock (_createLock)
					return _main ?? (_main = new Looper ());
			}
		}

		/// <summary>The main looper when called on the UI thread, else null.</summary>
		public static Looper MyLooper ()
		{
			var main = _main;
			return main != null && main.IsCurrentThread ? main : null;
		}

		public bool IsCurrentThread {
			get { return Thread.CurrentThread == _thread; }
		}

		/// <summary>Stand-in only: the last exception thrown by a posted action, or null.</summary>
		public Exception LastException {
			get {
				lock (_lock)
					return _lastException;
			}
		}

		/// <summary>
		/// Stand-in only: waits until no action is running and none is due before the timeout ends
		/// (actions posted with a delay that falls inside the wait are waited for). False on timeout
		/// or when called on the UI thread itself.
		/// </summary>
		public bool WaitForIdle (int timeoutMs)
		{
			if (IsCurrentThread)
				return false;
			long deadline = _clock.ElapsedMilliseconds + timeoutMs;
			lock (_lock) {
				while (true) {
					if (!_running && (_queue.Count == 0 || _queue [0].Due > deadline))
						return true;
					long remaining = deadline - _clock.ElapsedMilliseconds;
					if (remaining <= 0)
						return false;
					Monitor.Wait (_lock, (int) Math.Min (remaining, int.MaxValue));
				}
			}
		}

		internal void Enqueue (Action action, long delayMillis)
		{
			if (action == null)
				throw new ArgumentNullException (nameof (action));
			lock (_lock) {
				var entry = new Entry {
					Due = _clock.ElapsedMilliseconds + Math.Max (0, delayMillis),
					Action = action
				};
				int i = _queue.Count;
				while (i > 0 && _queue [i - 1].Due > entry.Due)
					i--;
				_queue.Insert (i, entry);
				Monitor.PulseAll (_lock);
			}
		}

		private void Loop ()
		{
			while (true) {
				Action action;
				lock (_lock) {
					while (true) {
						long now = _clock.ElapsedMilliseconds;
						if (_queue.Count > 0 && _queue [0].Due <= now) {
							action = _queue [0].Action;
							_queue.RemoveAt (0);
							_running = true;
							break;
						}
						Monitor.PulseAll (_lock);
						Monitor.Wait (_lock, _queue.Count == 0 ? Timeout.Infinite : (int) Math.Min (_queue [0].Due - now, int.MaxValue));
					}
				}
				try {
					action ();
				} catch (Exception e) {
					Console.Error.WriteLine ("E/AndroidRuntime: exception on the UI thread: " + e);
					lock (_lock)
						_lastException = e;
				} finally {
					lock (_lock) {
						_running = false;
						Monitor.PulseAll (_lock);
					}
				}
			}
		}
	}
}
