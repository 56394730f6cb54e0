// Stands in for the Android platform: system broadcasts; here only connectivity changes, from the machine's network events.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Android.Net;
using Android.OS;

namespace Android.Content
{
	internal static class Broadcasts
	{
		private static readonly object _lock = new object ();
		private static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> _receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();
		private static bool _watching;

		public static void Register (Context context, BroadcastReceiver receiver, IntentFilter filter)
		{
			lock (_lock) {
				_receivers.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (receiver, filter));
				if (!_watching) {
					_watching = true;
					// Every receiver gets the first registering context, whereas Android passes
					// each receiver the context that registered it.
					NetworkChange.NetworkAddressChanged += (s, e) => Send (context, ConnectivityManager.ConnectivityAction);
					NetworkChange.NetworkAvailabilityChanged += (s, e) => Send (context, ConnectivityManager.ConnectivityAction);
				}
			}
		}

		private static void Send (Context context, string action)
		{
			var targets = new List<BroadcastReceiver> ();
			lock (_lock) {
				foreach (var entry in _receivers)
					if (entry.Value.Action == action)
						targets.Add (entry.Key);
			}
			foreach (var receiver in targets)
				new Handler (Looper.MainLooper).Post (() => receiver.OnReceive (context, new Intent (action)));
		}
	}
}
