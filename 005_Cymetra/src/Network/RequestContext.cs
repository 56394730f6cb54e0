/*
 * Tracks one web request's name, status, timing, received byte count, body and any error. Finish
 * marks it succeeded or failed and drops the request, so calling Abort afterwards does nothing.
 */
using System;
using System.Net;

namespace Cymetra.Network
{
	public class RequestContext
	{
		public string MethodName;
		public RequestContextStatusEnum Status;
		public Exception Exception;
		public double BytesReceived;
		public DateTime Started;
		public DateTime Ended;
		public string Body;

		private WebRequest _request;

		public RequestContext (string methodName, WebRequest request)
		{
			MethodName = methodName;
			_request = request;
			// Abort acts only after a caller sets Status to started, so a fresh context cannot be
			// aborted.
			Status = RequestContextStatusEnum.initialized;
			BytesReceived = 0;
			Started = DateTime.Now;
		}

		public bool IsComplete {
			get { return Status == RequestContextStatusEnum.failed || Status == RequestContextStatusEnum.succeeded; }
		}

		public WebRequest Request {
			get { return _request; }
		}

		public void Finish (Exception ex)
		{
			_request = null;
			Ended = DateTime.Now;
			if (ex != null) {
				Exception = ex;
				Status = RequestContextStatusEnum.failed;
			} else {
				Status = RequestContextStatusEnum.succeeded;
			}
		}

		public void Finish ()
		{
			Finish ((Exception)null);
		}

		public void Finish (string errorMessage)
		{
			// The message is wrapped in an Exception, so the context is marked failed.
			Finish (new Exception (errorMessage));
		}

		public void Abort ()
		{
			if (Status == RequestContextStatusEnum.started && _request != null) {
				_request.Abort ();
			}
		}
	}
}
