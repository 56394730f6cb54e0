/*
 * Finds the issue element in the package's content XML whose id attribute equals this item's Id,
 * parses it, and runs each page's ProcessImages through a ProcessingPool. The pool's percent
 * progress is forwarded to the processing status. Any exception stops the work, is reported to
 * TrackingManager with the id, and makes HandleProcessing return false.
 */
using System;
using Cyvetix.Folio.Api;
using Cymetra;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Common
{
	/// <summary>
	/// Parses the package's issue of this id and renders each page's images, reporting progress
	/// through the processing status.
	/// </summary>
	public class IssueProcessor : ProcessItem
	{
		private PackageContext _context;

		/// <summary>
		/// Path is copied from the context once, so it is the path the issue parser receives.
		/// </summary>
		public IssueProcessor(PackageContext context, string id)
		{
			Id = id;
			Path = context.Path;

			_context = context;
		}

		protected override bool SupportsProcessing
		{
			get { return true; }
		}

		protected override bool HandleProcessing(ref ProcessingStatus status)
		{
			bool success = true;

			try
			{
				var items = TryParseItems(_context.ContentXml.Element("content"), "issue", false);

				foreach (var element in items)
				{
					// There is no break after a match, so every element carrying this id is parsed
					// and processed in turn.
					if (LoadAttribute(element, "id") != Id)
						continue;

					var contentParser = new Cyvetix.ContentParsers.IssueParser(AppManager.Content.Diagnostics);
					
					var issue = contentParser.ParseIssue(Id, Path, element);

					// Write progress
					status.WriteLogMessage("Processing {0}...", issue.Title);

					// Create processor
					var pool = new ProcessingPool<Cymetra.Viewer.Page>(1);

					// Add jobs
					foreach (var page in issue.Pages)
					{
						pool.AddJob(page, (obj) =>
						{
							obj.ProcessImages();
						});
					}

					// Add event handlers
					var currentStatus = status;
					// The handler captures a copy of status because a ref parameter cannot be used
					// inside a lambda.
					pool.ProgressUpdate += (sender, data) =>
					{
						currentStatus.WriteStatusChange(data.PercentComplete);
					};

					// Process
					pool.ProcessJobs();
				}
			}
			catch (Exception ex)
			{
				TrackingManager.TrackException(ex, string.Format("Processing: package={0}", Id));
				success = false;
			}

			// This is true even when no element matched the id, because then nothing runs and
			// nothing throws.
			return success;
		}
	}
}
