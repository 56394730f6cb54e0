using System;

namespace Cymetra.Validation
{
	/// <summary>
	/// Thrown by the Input checks; the message is meant for the user.
	/// </summary>
	public class ValidationException : Exception
	{
		public ValidationException (string message)
			: base (message)
		{
		}
	}
}
