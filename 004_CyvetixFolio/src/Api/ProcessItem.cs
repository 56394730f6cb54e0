/*
 * Tracks one-time processing with a marker file named "processed-" plus the Id inside Path;
 * subclasses say whether they support processing and do the work.
 */
using Cyvetix.Folio.Parsers;
using System;
using System.IO;

namespace Cyvetix.Folio.Api
{
	public class ProcessItem : ParserBase
	{
		public string Id { get; protected set; }
		public string Path { get; protected set; }

		protected string ProcessFilePath => System.IO.Path.Combine(this.Path, $"processed-{this.Id}");

		protected virtual bool SupportsProcessing => false;

		protected virtual bool HandleProcessing(ref ProcessingStatus status)
		{
			return false;
		}

		public bool IsProcessed
		{
			get
			{
				// The getter writes the marker itself when processing is not supported, so such
				// items count as processed from the first read.
				if (!File.Exists(this.ProcessFilePath))
				{
					if (!SupportsProcessing)
					{
						// It doesn't support processing so save a file
						// to indicate that and return true for 
						// is processed.
						File.WriteAllText(this.ProcessFilePath, DateTime.Now.ToString());
						return true;
					}

					return false;
				}

				return true;
			}
		}

		public bool Process(ref ProcessingStatus status)
		{
			var result = true;

			if (!this.IsProcessed)
			{
				result = HandleProcessing(ref status);
				// The marker is written only on success, so a failed run is retried on the next
				// Process call; ResetProcessedMarker deletes it to force another run.
				if (result)
				{
					File.WriteAllText(this.ProcessFilePath, DateTime.Now.ToString());
				}
			}

			return result;
		}

		public void ResetProcessedMarker()
		{
			File.Delete(this.ProcessFilePath);
		}
	}
}
