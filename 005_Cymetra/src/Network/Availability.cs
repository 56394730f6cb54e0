/*
 * Reports Wi-Fi and internet connectivity from Reachability's connection status and turns its
 * change notifications into two events. Initialize must run first: it records the current states
 * and subscribes to ReachabilityChanged. The handler raises an event only when a state differs
 * from the recorded one. IsServerAvailable checks Wi-Fi if asked, then connectivity and whether
 * the URL's host and port are reachable, and can alert the user on failure.
 */
using System;
using Java.Net;
using Android.Net;

namespace Cymetra.Network
{
    public static class Availability
    {
        public static event EventHandler InternetStatusChanged = null;

        public static event EventHandler WifiStatusChanged = null;

        private static bool _lastInternetStatus;
        private static bool _lastWifiStatus;

        public static void Initialize()
        {
            // Without this snapshot the first comparison would run against the default false
            // values. Each call adds another handler, so calling Initialize twice raises each
            // event twice.
            _lastInternetStatus = HasInternet;
            _lastWifiStatus = HasWifi;

            Reachability.ReachabilityChanged += delegate
            {
                if (HasInternet != _lastInternetStatus)
                {
                    // The stored flag differs from the current state, so inverting it makes the
                    // two equal again.
                    _lastInternetStatus = !_lastInternetStatus;
                    if (InternetStatusChanged != null)
                    {
                        // Handlers get a null sender and null event args.
                        InternetStatusChanged(null, null);
                    }
                }

                if (HasWifi != _lastWifiStatus)
                {
                    _lastWifiStatus = !_lastWifiStatus;
                    if (WifiStatusChanged != null)
                    {
                        WifiStatusChanged(null, null);
                    }
                }
            };
        }

        public static bool IsServerAvailable(string serverURL)
        {
            return IsServerAvailable(serverURL, false);
        }

        public static bool IsServerAvailable(string serverURL, bool requireWifi)
        {
            return IsServerAvailable(serverURL, requireWifi, "");
        }

        public static bool IsServerAvailable(string serverURL, bool requireWifi, string showTaskMessage)
        {
            // A null or empty task message means failures return false without showing an alert.
            bool showAlert = !string.IsNullOrEmpty(showTaskMessage);
            if (requireWifi && !HasWifi)
            {
                if (showAlert)
                {
                    MessageBox.Alert("Wifi Only", string.Format("You must have a WiFi connection to {0}. Check your settings and try again.", showTaskMessage));
                }

                return false;
            }

            // Parsing happens only after the Wi-Fi check, so a malformed URL throws here instead
            // of returning false.
            System.Uri uri = new System.Uri(serverURL);

            if (!HasInternet || !Reachability.IsHostReachable(uri.Host, uri.Port))
            {
                if (showAlert)
                {
                    MessageBox.Alert("No Internet Connection", string.Format("You must have an internet connection to {0}. Check your settings and try again.", showTaskMessage));
                }

                return false;
            }

            return true;
        }

        public static bool HasWifi
        {
            get
            {
                var status = Reachability.InternetConnectionStatus();
                return (status == NetworkStatus.ReachableViaWiFiNetwork);
            }
        }

        public static bool HasInternet
        {
            get
            {
                var status = Reachability.InternetConnectionStatus();
                return !(status == NetworkStatus.NotReachable);
            }
        }
    }
}
