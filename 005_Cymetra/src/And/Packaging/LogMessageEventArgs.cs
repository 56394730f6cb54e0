using System;

namespace Cymetra.And.Packaging
{
	/// <summary>
	/// One line of a packager's log.
	/// </summary>
	public class LogMessageEventArgs : EventArgs
	{
		public LogMessageEventArgs (string messageText)
		{
			MessageText = messageText;
		}

		public string MessageText { get; private set; }
	}
}
