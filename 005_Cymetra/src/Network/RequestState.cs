using System;
using System.Net;

namespace Cymetra.Network
{
	public class RequestState
	{
		// The timer for the connection
		private Timer _timer;

		// Callback method to invoke when the request is complete
		public Action<ResponseState> Callback;

		// The WebRequest object for this async request
		public WebRequest Request;
		public RequestContext CallContext;
		public object UserData;
		public IRequestManager RequestManager;

		// State object for the request
		public RequestState (Action<ResponseState> callback, WebRequest request, RequestContext call, object userData, IRequestManager requestManager)
		{
			this.Callback = callback;
			this.Request = request;
			this.UserData = userData;
			this.CallContext = call;
			this.RequestManager = requestManager;
			if (RequestManager != null) {
				RequestManager.RecordNetworkCall (CallContext);
			}
			Console.WriteLine (string.Format ("New network call: url={0}", request.RequestUri));
		}

		public void StartConnectionTimer (Action callback)
		{
			// This overwrites the field, so stop any earlier timer before starting another.
			this._timer = new Timer (15, callback);
		}

		/// <summary>
		/// Later calls do nothing once the timer has been cleared.
		/// </summary>
		public void StopConnectionTimer ()
		{
			if (_timer != null) {
				_timer.Invalidate ();
				_timer = null;
			}
		}
	}
}
