using System;

namespace Cymetra.And.Packaging
{
	/// <summary>
	/// A status text with the progress of the current step and of the whole action, each 0-100,
	/// or -1 when not known.
	/// </summary>
	public class StatusChangeEventArgs : EventArgs
	{
		public StatusChangeEventArgs (string status, int percentComplete, int overallPercentComplete)
		{
			Status = status;
			PercentComplete = percentComplete;
			OverallPercentComplete = overallPercentComplete;
		}

		public string Status { get; private set; }

		public int PercentComplete { get; set; }

		public int OverallPercentComplete { get; set; }
	}
}
