/*
 * Declares a request manager for network errors, call records, activity signals and aborts, plus
 * request status values.
 */
namespace Cymetra.Network
{
	public interface IRequestManager
	{
		string StatusText {get;set;}
		void ShowNetworkError (string errorReadingDataFromServerPleaseTryYourActionAgain);
		void RecordNetworkCall (RequestContext callContext);
		void StartNetworkActivity ();
		void StopNetworkActivity ();
		void AbortNetworkCalls ();
	}


	public enum RequestContextStatusEnum
	{
		initialized,
		started,
		/// <summary>
		/// succeeded is pinned at 3, so the value 2 is unused and failed becomes 4.
		/// </summary>
		succeeded = 3,
		failed,		
	}
}
