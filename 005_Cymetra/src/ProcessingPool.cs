using System;
using System.Collections.Generic;
using System.Threading;

namespace Cymetra
{
	/// <summary>
	/// Queues jobs, then runs them on a fixed number of worker threads. ProcessJobs blocks until
	/// every job has run, reports progress each time it grows by at least
	/// minimumPercentageUpdate, and rethrows the first job failure once all have finished.
	/// </summary>
	public class ProcessingPool<T> : IDisposable
	{
		private class Job
		{
			public T Item;
			public string Description;
			public Action<T> Action;
		}

		private readonly int _poolSize;
		private readonly int _minimumPercentageUpdate;
		private readonly Queue<Job> _jobs = new Queue<Job> ();
		private int _total;
		private int _done;
		private int _lastReported;
		private Exception _failure;

		public event ProgressUpdateHandler ProgressUpdate;

		public ProcessingPool (int poolSize = 4, int minimumPercentageUpdate = 1)
		{
			_poolSize = Math.Max (1, poolSize);
			_minimumPercentageUpdate = minimumPercentageUpdate;
		}

		public void AddJob (T item, Action<T> action)
		{
			AddJob (item, "", action);
		}

		public void AddJob (T item, string description, Action<T> action)
		{
			lock (_jobs) {
				_jobs.Enqueue (new Job { Item = item, Description = description, Action = action });
			}
		}

		public void AddJobs (IEnumerable<T> items, string description, Action<T> action)
		{
			foreach (var item in items) {
				AddJob (item, description, action);
			}
		}

		public void ProcessJobs ()
		{
			lock (_jobs) {
				_total = _jobs.Count;
				_done = 0;
				_lastReported = 0;
				_failure = null;
			}

			var workers = new List<Thread> ();
			for (int i = 0; i < Math.Min (_poolSize, _total); i++) {
				var worker = new Thread (Work) { IsBackground = true };
				workers.Add (worker);
				worker.Start ();
			}
			foreach (var worker in workers) {
				worker.Join ();
			}

			if (_failure != null) {
				throw _failure;
			}
		}

		private void Work ()
		{
			while (true) {
				Job job;
				lock (_jobs) {
					if (_jobs.Count == 0) {
						return;
					}
					job = _jobs.Dequeue ();
				}

				try {
					job.Action (job.Item);
				} catch (Exception ex) {
					lock (_jobs) {
						if (_failure == null) {
							_failure = ex;
						}
					}
				}

				// Reported under the lock, so handlers see the percentages in order.
				lock (_jobs) {
					_done++;
					int percent = _done * 100 / _total;
					var handler = ProgressUpdate;
					if (handler != null && (percent - _lastReported >= _minimumPercentageUpdate || _done == _total)) {
						_lastReported = percent;
						handler (this, new ProgressUpdateEventArgs (percent, job.Description));
					}
				}
			}
		}

		public void Dispose ()
		{
			lock (_jobs) {
				_jobs.Clear ();
			}
		}
	}
}
