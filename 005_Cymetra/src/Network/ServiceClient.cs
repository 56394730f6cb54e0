/*
 * Sends HTTP requests with optional Basic authentication, either blocking or through the
 * asynchronous BeginGetResponse pattern, and turns each outcome into a ResponseState. Every
 * request overload goes first through CreateRequestState, which builds the WebRequest, sets
 * headers, writes any body and arms a connection timer. It then goes through HandleResponseState,
 * which reads the response or the WebException. The form overloads first turn a
 * NameValueCollection into a url-encoded POST body. LastError is shared by all calls on one
 * instance: a failure sets it through SetFailure and a success clears it. An optional
 * IRequestManager is told when network activity starts and stops.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.IO;
using System.Collections.Specialized;
using Cymetra.UI;
using Cymetra;

using System.Linq;

using System.Collections;

namespace Cymetra.Network
{
	public class ServiceClient
	{
		public ServiceClient(string username, string password, IRequestManager requestManager)
		{
			_username = username;
			_password = password;
			_requestManager = requestManager;
		}

		// Properties
		public ServiceClientError LastError { get; private set; }
		public bool HasLastError
		{
			get { return (LastError != null); }
		}
		
		// Public Methods
		virtual public string AuthHeader
		{
			get
			{
				// The header is empty only when both values are empty; if just one is set, the
				// other adds an empty string. For example, user "a" and password "b" give "a:b",
				// base64 "YTpi", header "Basic YTpi".
				if (string.IsNullOrEmpty(_username) && (string.IsNullOrEmpty(_password)))
					return "";

				String codes = _username + ":" + _password;
				codes = System.Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(codes));
				return "Basic " + codes;

			}
		}
		
		public IRequestManager RequestManager
		{
			get { return _requestManager; }
		}
		
		// Private/protected methods and properties
		private string _username;
		private string _password;
		
		private IRequestManager _requestManager;

		private void SetFailure(int statusCode, string message, RequestContext state, ref bool handled)
		{
			// OnFailure runs before LastError is replaced, so an override still sees the previous
			// error. It may set handled, which the callers then copy into the ResponseState.
			OnFailure(statusCode, message, state, ref handled);
			
			var sb = new StringBuilder();
			sb.Append("");
			sb.Append("<b>Status Code:</b> " + statusCode.ToString() + "<br>");
			sb.Append("<b>Message:</b> " + message + "<br>");
			sb.Append("<b>Url:</b> " + state.MethodName + "<br>");
			sb.Append("<b>Body:</b><br> " + state.Body + "<br>");

			LastError = new ServiceClientError()
			{
				StatusCode = statusCode,
				Message = message
			};
		}

		protected virtual void OnFailure(int statusCode, string message, RequestContext state, ref bool handled)
		{

		}

		protected virtual void OnSendHeaders(WebRequest request, ref WebHeaderCollection headers)
		{
			
		}

		string ToQueryString(NameValueCollection nvc)
		{
			// A key added with a null value returns null from GetValues. Setting it to "" makes it
			// appear as "key=" instead of being dropped. This changes the caller's collection.
			for (int i = 0; i < nvc.Keys.Count; i++) {
				string[] values = nvc.GetValues(i);
				//An empty key/value pair should show up as a single value
				if (values == null)
				{
					nvc.Set(nvc.Keys[i], "");
				}
			}
			
			// Each value of a multi-valued key becomes its own pair, so a={"1","2"} with b=null
			// gives "a=1&a=2&b=".
			IEnumerable<string> queryStringFragments = from key in nvc.AllKeys
				from value in nvc.GetValues(key)
				select string.Format("{0}={1}",
					                     WebUtility.UrlEncode(key ?? ""),
					                     WebUtility.UrlEncode(value ?? ""));
			
			return string.Join("&", queryStringFragments.ToArray());
		}

		public void AsyncRequest(string url, NameValueCollection form,  Action<ResponseState> callback)
		{
			string body = ToQueryString(form);
			AsyncRequest(url, "POST", body, "application/x-www-form-urlencoded", callback);
		}

		public void AsyncRequest(string url, string method, string body, string contentType, Action<ResponseState> callback)
		{
			var state = CreateRequestState(url, method, body, contentType, callback);
			if(state == null)
				return;
			// A null state means the callback has already been invoked with the failure, on this
			// thread.
			state.Request.BeginGetResponse(new AsyncCallback(GetResponseComplete), state);
		}
		
		public void AsyncRequest(string url, Action<ResponseState> callback)
		{
			var state = CreateRequestState(url, "GET", "", "", callback);
			if(state == null)
				return;
			state.Request.BeginGetResponse(new AsyncCallback(GetResponseComplete), state);
		}
		
		static void GetResponseComplete(IAsyncResult result)
		{
			// This runs on the thread that completes the asynchronous request, not on the thread
			// that started it, so the callback fires there too.
			var state = ((RequestState)result.AsyncState);
			state.Callback(HandleResponseState(state, result));
		}
		
		public ResponseState SyncRequest(string url, NameValueCollection form)
		{
			string body = ToQueryString(form);
			return SyncRequest(url, "POST", body, "application/x-www-form-urlencoded");
		}
		
		public ResponseState SyncRequest(string url)
		{
			return SyncRequest(url, "GET", "", "");
		}
		
		public ResponseState SyncRequest(string url, string method, string body, string contentType)
		{
			ResponseState result = null;
			// The callback fires here only if writing the body fails; result then holds that
			// failure and is returned. Otherwise HandleResponseState blocks on GetResponse.
			var state = CreateRequestState(url, method, body, contentType, rs =>
			{
				result = rs;
			});
			if(state == null)
				return result;
			return HandleResponseState(state);
		}
		
		RequestState CreateRequestState(
			string url,
			string method,
			string body,
			string contentType,
			Action<ResponseState> callback)
		{
			var request = WebRequest.Create(url);
			
			// The validation callback is assigned to ServicePointManager, so it applies to the
			// whole process and not just this request. It accepts a certificate only when there
			// are no SSL policy errors.
			if (request.RequestUri.Scheme != null && request.RequestUri.Scheme.ToLower() == "https")
			{
				ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback((object sender, System.Security.Cryptography.X509Certificates.X509Certificate cert, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors ssl) =>
				                                                                    {
					return ssl == System.Net.Security.SslPolicyErrors.None;
				});
			}
			
			request.Method = method;
			
			
			//Do authentication header
			request.Headers["Authorization"] = AuthHeader;
			
			//Do callback for specific implementation
			WebHeaderCollection reqHeaders = request.Headers;
			// Headers must be complete here, because getting the request stream below sends them.
			// Overrides add to request.Headers after Authorization is already set.
			OnSendHeaders(request, ref reqHeaders);
			
			var context = new RequestContext(request.RequestUri.ToString(), request);
			
			//Do post if any body content specified
			if (!string.IsNullOrEmpty(body))
			{
				request.ContentType = contentType;
				
				var bodyBytes = Encoding.UTF8.GetBytes(body);
				
				// ContentLength is set before GetRequestStream is called, and it counts UTF-8
				// bytes, not characters.
				request.ContentLength = bodyBytes.Length;
				
				try
				{
					var sw = request.GetRequestStream();
					sw.Write(bodyBytes, 0, bodyBytes.Length);
					sw.Close();
				}
				catch(WebException exc)
				{
					var handled = false;
					// A failure while writing the body is reported at once: LastError is set and
					// the callback gets the WebExceptionStatus as its code. Returning null tells
					// the callers not to begin the response.
					SetFailure((int)exc.Status, exc.Message, context, ref handled);
					callback(new ResponseState((int)exc.Status, exc.Message, context, exc, handled));
					return null;
				}
			}
			
			//Setup callback state
			var state = new RequestState(callback, request, context, this, _requestManager);
			
			if (!string.IsNullOrEmpty(body))
			{
				state.CallContext.Body = body;
			}
			
			// Network activity starts only after the body has been written, so each
			// StartNetworkActivity is paired with a StopNetworkActivity in HandleResponseState.
			if(_requestManager != null)
				_requestManager.StartNetworkActivity();
			
			// The timer's action aborts the request only if the context is still in the started
			// state when it fires.
			state.StartConnectionTimer(() =>
			{
				//See if it's trying to connect still
				if(state.CallContext.Status == RequestContextStatusEnum.started)
				{
					//Cancel
					request.Abort();
				}
			});
			
			state.CallContext.Status = RequestContextStatusEnum.started;
			
			return state;
		}
		
		static ResponseState HandleResponseState(RequestState state, IAsyncResult result = null)
		{
			state.CallContext.Ended = DateTime.Now;
			
			try
			{
				state.StopConnectionTimer();

				WebResponse response = null;
				
				// A non-null result means the asynchronous path; without one, GetResponse blocks
				// the caller.
				if(result != null)
					response = state.Request.EndGetResponse(result);
				else
					response = state.Request.GetResponse();
				
				using (StreamReader sr = new StreamReader (response.GetResponseStream ()))
				{
					var str = sr.ReadToEnd ();
					
					// BytesReceived counts characters of the decoded string, not raw bytes.
					state.CallContext.BytesReceived = str.Length;
					state.CallContext.Finish();
					
					System.Console.WriteLine(String.Format("Got network response: name={0}, length={1}", state.CallContext.MethodName, response.ContentLength));
					
					if(state.RequestManager != null)
						state.RequestManager.StopNetworkActivity();
					
					//Remove any previous faiure
					((ServiceClient)state.UserData).LastError = null;
					
					// Any response that does not throw is reported as status 200, whatever code
					// the server sent.
					return new ResponseState(200, str, state.CallContext, null, false);
				}
			}
			catch(WebException e)
			{
				// Only WebException is handled here; any other exception propagates to the caller.
				state.CallContext.Finish(e);
				
				if(state.RequestManager != null)
					state.RequestManager.StopNetworkActivity();
				
				//Check for http web exception
				var errorHwr = e.Response as HttpWebResponse;
				
				var status = 0;
				var statusDescription = "";
				
				//Set fields appropriately
				if(errorHwr != null)
				{
					// An HTTP error response gives its real status code, such as 404, and is
					// closed to free its connection. Without one, as when the connection fails,
					// the WebExceptionStatus value is used instead.
					status = (int)errorHwr.StatusCode;
					statusDescription = errorHwr.StatusDescription;
					errorHwr.Close();
				}
				else
				{
					status = (int)e.Status;
					statusDescription = e.Message;
				}
				
				var handled = false;
				((ServiceClient)state.UserData).SetFailure(status, statusDescription, state.CallContext, ref handled);
				return new ResponseState(status, statusDescription, state.CallContext, e, handled);
			}
		}
	}
}
