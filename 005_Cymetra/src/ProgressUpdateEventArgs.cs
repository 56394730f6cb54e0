/*
 * Event data for progress reports. A constructor given only text sets PercentComplete to -1, and
 * one given only a percentage sets StatusText to an empty string.
 */
using System;

namespace Cymetra
{
	public class ProgressUpdateEventArgs : EventArgs
	{
		public int PercentComplete { get; internal set; }
		public string StatusText { get; internal set; }

		public ProgressUpdateEventArgs (int percentComplete, string statusText)
		{
			this.PercentComplete = percentComplete;
			this.StatusText = statusText;
		}

		public ProgressUpdateEventArgs (int percentComplete) : this (percentComplete, "")
		{
		}

		public ProgressUpdateEventArgs (string statusText) : this (-1, statusText)
		{
		}
	}
}
