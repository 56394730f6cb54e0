/*
 * Reports network status from NetworkReachability flags and raises ReachabilityChanged from one
 * shared receiver. The receiver is created on the first subscription and kept afterwards, while
 * InternetConnectionStatus reads fresh flags on each call. LocalWifiConnectionStatus narrows that
 * result to Wi-Fi or NotReachable.
 */
using System;

using Android.Content;
using Android.Net;

namespace Cymetra.Network
{
	/// <summary>
	/// Network status over NetworkReachability: the internet status (Wi-Fi, carrier data or
	/// none), the local Wi-Fi status, whether a host answers, and a change event raised on each
	/// connectivity broadcast.
	/// </summary>
	public static class Reachability
	{
		private static NetworkReachability _receiver;
		private static EventHandler _reachabilityChanged;

		/// <summary>
		/// Adding a handler first makes sure the receiver exists, so nothing listens until someone
		/// subscribes; removing the last handler leaves the receiver registered.
		/// </summary>
		public static event EventHandler ReachabilityChanged {
			add {
				EnsureReceiver ();
				_reachabilityChanged += value;
			}
			remove {
				_reachabilityChanged -= value;
			}
		}

		private static void EnsureReceiver ()
		{
			if (_receiver == null) {
				_receiver = new NetworkReachability (new IPAddress (0));
				_receiver.SetCallback (flags => {
					// The delegate is copied to a local so that a handler removed on another
					// thread is not called after the null check; the sender is null since the
					// class is static.
					var handler = _reachabilityChanged;
					if (handler != null) {
						handler (null, EventArgs.Empty);
					}
				});
				_receiver.Schedule (CFRunLoop.Current, CFRunLoop.ModeDefault);
				App.Current.RegisterReceiver (_receiver, new IntentFilter (ConnectivityManager.ConnectivityAction));
			}
		}

		public static bool IsHostReachable (string host, int port = 80)
		{
			if (string.IsNullOrEmpty (host)) {
				return false;
			}

			NetworkReachabilityFlags flags;
			return new NetworkReachability (host, port).TryGetFlags (out flags);
		}

		public static NetworkStatus InternetConnectionStatus ()
		{
			NetworkReachabilityFlags flags;
			// Flags that cannot be read count as NotReachable; readable flags without Reachable
			// are reported as carrier data.
			if (!new NetworkReachability (new IPAddress (0)).TryGetFlags (out flags)) {
				return NetworkStatus.NotReachable;
			}
			if ((flags & NetworkReachabilityFlags.Reachable) != 0) {
				return NetworkStatus.ReachableViaWiFiNetwork;
			}
			return NetworkStatus.ReachableViaCarrierDataNetwork;
		}

		public static NetworkStatus LocalWifiConnectionStatus ()
		{
			return InternetConnectionStatus () == NetworkStatus.ReachableViaWiFiNetwork ? NetworkStatus.ReachableViaWiFiNetwork : NetworkStatus.NotReachable;
		}
	}
}
