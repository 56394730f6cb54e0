/*
 * Reports diagnostics through a logging library configured from Config. Init traces whether the
 * keys are present and, only when both the log key and the API key are set, configures the logger
 * and flushes queued events. The exception and user-action methods post only when an API key is
 * configured, so without one they do nothing.
 */
using System;
using Cymetra;

namespace Cyvetix.Folio
{
    public class TrackingManager
    {
        public TrackingManager()
        {
        }

        public static void Init()
        {
            Tracing.Write("Flurry AppKey set: " + !String.IsNullOrEmpty(AppManager.Config.Flurry.AppKey));
            Tracing.Write("Loggr LogKey set: " + !String.IsNullOrEmpty(AppManager.Config.Loggr.LogKey));
            
            // Both keys must be non-empty; with either one missing the logger is left
            // unconfigured.
            if (!String.IsNullOrEmpty(AppManager.Config.Loggr.LogKey) && !String.IsNullOrEmpty(AppManager.Config.Loggr.ApiKey))
            {
                Cymetra.Loggr.Config.EnableDisconnected = true;
                Cymetra.Loggr.Config.LogKey = AppManager.Config.Loggr.LogKey;
                Cymetra.Loggr.Config.ApiKey = AppManager.Config.Loggr.ApiKey;
                Logging.FlushEvents();
                Tracing.Write("Loggr initialized");
            }

            if (!String.IsNullOrEmpty(AppManager.Config.Flurry.AppKey))
            {
                // The analytics key only produces a trace line here.
                Tracing.Trace("Flurry initialized");
            }
        }

        public static void TrackException(Exception ex)
        {
            TrackException(ex, "");
        }

        /// <summary>
        /// An empty or null message posts the exception event without text.
        /// </summary>
        public static void TrackException(Exception ex, string message)
        {
            if (!String.IsNullOrEmpty(AppManager.Config.Loggr.ApiKey))
            {
                if (!String.IsNullOrEmpty(message))
                {
                    Logging.NewExceptionEvent(ex).Text(message).Post(false);
                }
                else
                {
                    Logging.NewExceptionEvent(ex).Post(false);
                }
            }
        }

        public static void TrackUserAction(string action)
        {
            // Empty or null actions are dropped before the key check.
            if (String.IsNullOrEmpty(action)) return;
            if (!String.IsNullOrEmpty(AppManager.Config.Loggr.ApiKey))
            {
                Logging.TrackUserAction(action);
            }
        }
    }
}
