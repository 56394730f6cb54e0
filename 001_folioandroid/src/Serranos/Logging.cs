using Cyvetix.Folio;

namespace Serranos
{
	public enum LoggingActionEnum
	{
		OpenOrderItems
	}

	public static class Logging
	{
		/// <summary>
		/// Tracks the guest's action with its details, as "OpenOrderItems" or "OpenOrderItems: details".
		/// </summary>
		public static void LogAction (LoggingActionEnum action, string details)
		{
			TrackingManager.TrackUserAction (string.IsNullOrEmpty (details) ? action.ToString () : action + ": " + details);
		}
	}
}
