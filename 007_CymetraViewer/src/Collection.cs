/*
 * Holds a collection's metadata, options, index nodes, groups and pages, and runs a two-stage
 * preparation pass over them: first every page's images are processed through a processing pool,
 * then an indexer builds the index. Progress from the pool and from the indexer is forwarded
 * through HandleProgressUpdate into OnProgressUpdate, which maps each stage's own 0 to 100 percent
 * into its half of the overall range using _processStage. Each stage's value must be set before
 * that stage starts reporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cymetra.Assets;
using Cymetra.Services;
using Cymetra.Services.Pdf;

namespace Cymetra.Viewer
{
	public class Collection : IDisposable
	{
		private ProgressUpdateHandler _progressUpdate;
		public event ProgressUpdateHandler ProgressUpdate
		{
			// Compare-exchange loop: it retries whenever another thread replaced the delegate
			// between the read and the write, so concurrent subscriptions are not lost.
			add{
				ProgressUpdateHandler handler2;
				ProgressUpdateHandler _event = _progressUpdate;
				do
				{
					handler2 = _event;
					ProgressUpdateHandler value2 = (ProgressUpdateHandler) Delegate.Combine(handler2, value);
					_event = System.Threading.Interlocked.CompareExchange<ProgressUpdateHandler>(ref _progressUpdate, value2, handler2);
				}
				while (_event != handler2);
			}
			// Same retry loop as add, so a concurrent add or remove is not overwritten.
			remove{
				ProgressUpdateHandler handler2;
				ProgressUpdateHandler _event = _progressUpdate;
				do
				{
					handler2 = _event;
					ProgressUpdateHandler value2 = (ProgressUpdateHandler) Delegate.Remove(handler2, value);
					_event = System.Threading.Interlocked.CompareExchange<ProgressUpdateHandler>(ref _progressUpdate, value2, handler2);
				}
				while (_event != handler2);
			}
		}

		public string Id { get; private set; }
        public string Version { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
        public string Thumb { get; set; }
        public string Path { get; set; }
        public string HelpImage { get; set; }
        public bool IsValid { get; set; }

        public Dictionary<String, String> MetaData { get; private set; }
        public Dictionary<String, String> Options { get; private set; }
        public List<IndexNode> IndexNodes { get; private set; }
        public List<Group> Groups { get; private set; }
        public List<Page> Pages { get; private set; }

		/// <summary>
		/// Total stage count and current zero-based stage, used only to scale progress percentages.
		/// </summary>
		private float _processStages = 2f;
		private float _processStage = 0f;
		/// <summary>
		/// One static delegate shared by every instance and passed as the job for each page.
		/// </summary>
		private static Action<Page> ProcessAction = delegate(Page page)
		{
			page.ProcessImages ();
		};


        public Collection(string id)
        {
            this.Id = id;
            this.MetaData = new Dictionary<string, string>();
            this.Options = new Dictionary<string, string>();
            this.IndexNodes = new List<IndexNode>();
            this.Groups = new List<Group>();
            this.Pages = new List<Page>();
            this.IsValid = false;            
        }

		/// <summary>
		/// Each list is copied and emptied before its items are disposed, so the collection holds
		/// no references to disposed groups or pages.
		/// </summary>
		public void Dispose()
		{
			var disposableGroups = this.Groups.ToArray ();
			this.Groups.Clear ();
			foreach (var group in disposableGroups) {
				group.Dispose ();
			}
			var disposablePages = this.Pages.ToArray ();
			this.Pages.Clear ();
			foreach (var page in disposablePages) {
				page.Dispose ();
			}
		}

        /// <summary>
        /// A missing key and a stored empty or null value both return def; for example, a stored ""
        /// with def "x" returns "x".
        /// </summary>
        public string GetMetaData(string key, string def = "")
        {
            string value = "";
            if (this.MetaData.ContainsKey(key))
            {
                value = this.MetaData[key];
            }
            if (String.IsNullOrEmpty(value))
            {
                value = def;
            }
            return value;
        }

        public string GetOption(string key, string def = "")
        {
            string value = "";
            if (this.Options.ContainsKey(key))
            {
                value = this.Options[key];
            }

            if (String.IsNullOrEmpty(value))
            {
                value = def;
            }
            return value;
        }

        /// <summary>
        /// Returns "" when the option is absent or empty.
        /// </summary>
        public string GetPdfSourcePath()
        {
            return this.GetOption("pdfSourceDocument", "");
        }

        public Document PDFDocumentHelper { get; set; }

        /// <summary>
        /// Rescales a stage-local percent: at stage 1 with 40 percent, 40/2 + 50*1 = 70. The
        /// default -1 at stage 0 gives (int)(-0.5) = 0, and at stage 1 gives (int)49.5 = 49.
        /// </summary>
        protected void OnProgressUpdate(string description, int percentComplete = -1)
        {
			int newProcessPercentage = (int) ( percentComplete / _processStages + (100f / _processStages) * _processStage );

			if (this._progressUpdate != null)
                this._progressUpdate(this, new ProgressUpdateEventArgs(newProcessPercentage, description));
        }

		/// <summary>
		/// Re-raises progress from the pool or indexer as this collection's own, rescaled to the
		/// current stage.
		/// </summary>
		private void HandleProgressUpdate (object sender, ProgressUpdateEventArgs data)
		{
			OnProgressUpdate (data.StatusText, data.PercentComplete);
		}

		public void Process()
		{
			try
			{
				// Reset so the first stage maps to the 0 to 50 range.
				_processStage = 0f;
				OnProgressUpdate (String.Format ("Processing '{0}'...", this.Title));

				var pool = new ProcessingPool<Page>(2);
				foreach (var page in Pages) {
					pool.AddJob(page, ProcessAction);
				}

				OnProgressUpdate ("Optimizing pages...");

				// Subscribed only around ProcessJobs, so the pool reports into the first half only
				// while it runs.
				pool.ProgressUpdate += HandleProgressUpdate;
				pool.ProcessJobs ();
				pool.ProgressUpdate -= HandleProgressUpdate;

				pool.Dispose ();

				// Switch to the second stage before indexing, so indexer progress maps to 50 to
				// 100.
				_processStage = 1f;

				Indexer indexer = new Indexer (this);
				indexer.ProgressUpdate += HandleProgressUpdate;
				indexer.BuildIndex ("Indexing pages...");
				indexer.ProgressUpdate -= HandleProgressUpdate;

			}
			catch (Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// The first report is scaled at whatever stage is current; the stage is then set to 1 so
        /// the final 100 reports as 100. Any exception is caught and dropped, so callers get no
        /// failure signal.
        /// </summary>
        public void UnProcess()
        {
            try
            {
                OnProgressUpdate("Removing indexes...", 0);
				_processStage = 1f;

				Indexer indexer = new Indexer(this);
                indexer.RemoveIndex();

                OnProgressUpdate("Removing indexes...", 100);
            }
            catch (Exception)
            {
            }
        }



    }

}
