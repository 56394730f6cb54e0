/*
 * Packages a response's status code, text, error and handled flag together with its request
 * context, and decides whether the response succeeded.
 */
using System;
using Android.Util;

namespace Cymetra.Network
{
    public class ResponseState
    {
        public int StatusCode;
        public string ResponseText;
        public Exception Exception;
        public RequestContext CallContext;
        public bool Succeeded;
        public bool Handled;

        public ResponseState(int statusCode, string responseText, RequestContext call, Exception ex, bool handled)
        {
            StatusCode = statusCode;
            ResponseText = responseText;
            CallContext = call;
            Exception = ex;
            Handled = handled;

            // If the context has already finished, its status decides Succeeded, and any exception
            // passed in is stored but not used. A null call throws here.
            if (call.Status == RequestContextStatusEnum.failed)
            {
                Succeeded = false;
            }

            else if (call.Status == RequestContextStatusEnum.succeeded)
            {
                Succeeded = true;
            }

            else
            {
                // For an unfinished context, an exception finishes it as failed and sets the
                // received byte count to zero. Without an exception, the response counts as a
                // success.
                if (Exception != null)
                {
                    CallContext.Ended = DateTime.Now;
                    CallContext.BytesReceived = 0;
                    CallContext.Finish(Exception);
                    Succeeded = false;
                }
                else
                {
                    Succeeded = true;
                }
            }
        }
    }
}
