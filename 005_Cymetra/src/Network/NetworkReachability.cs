/*
 * A broadcast receiver that, on each connectivity broadcast it receives, computes reachability
 * flags for one host or address. It hands those flags to the callback set through SetCallback.
 * TryGetFlags reads the active network from the Android ConnectivityManager. When a host name was
 * given, it also tries a TCP connection to that host.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Android.Content;
using Android.Net;
using Java.Net;

namespace Cymetra.Network
{
    public class NetworkReachability : BroadcastReceiver
    {
        private IPAddress _iPAddress;
        private string _host;
        private int _port;
        private Action<NetworkReachabilityFlags> _changeCallback;

        /// <summary>
        /// The port is used only with a host name. The address-based constructor leaves the host
        /// null, so TryGetFlags skips the connection attempt.
        /// </summary>
        public NetworkReachability(string host, int port = 80)
        {
            _host = host;
            _port = port;
        }

        public NetworkReachability(IPAddress iPAddress)
        {
            _iPAddress = iPAddress;
        }

        internal bool TryGetFlags(out NetworkReachabilityFlags flags)
        {
            // Callers see None when no network is active.
            flags = NetworkReachabilityFlags.None;

            var cm = (ConnectivityManager)App.Current.GetSystemService(Context.ConnectivityService);
            if (cm.ActiveNetworkInfo != null && cm.ActiveNetworkInfo.IsConnected)
            {
                var state = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState();
                if (state == NetworkInfo.State.Connected)
                {
                    // The flags depend only on whether Wi-Fi is connected. Any other connected
                    // network type gets IsLocalAddress and IsDirect instead of Reachable.
                    flags = NetworkReachabilityFlags.Reachable;
                }
                else
                {
                    flags = NetworkReachabilityFlags.IsLocalAddress | NetworkReachabilityFlags.IsDirect;
                }

                try
                {
                    InetSocketAddress inetSocketAddress;

                    if (!string.IsNullOrEmpty(_host))
                        inetSocketAddress = new InetSocketAddress(_host, _port);
                    else
                        inetSocketAddress = null;

                    if (inetSocketAddress != null)
                    {
                        // TCP connect to the port (80 unless given) with a 2000 ms timeout. A refusal or timeout
                        // throws and yields false.
                        Java.Net.Socket socket = new Java.Net.Socket();
                        int timeout = 2000;
                        // This call blocks the calling thread for up to the timeout.
                        socket.Connect(inetSocketAddress, timeout);

                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // The flags keep the value set above even when the connection fails, so the
                    // returned result and the flags can disagree.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        internal void Schedule(CFRunLoop cFRunLoop1, CFRunLoop cFRunLoop2)
        {
            // Not needed - using broadcast receiver
            // that listens for all connectivity changes
        }

        internal void SetCallback(Action<NetworkReachabilityFlags> OnChange)
        {
            _changeCallback = OnChange;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (_changeCallback != null)
            {
                NetworkReachabilityFlags flags;
                // The boolean result is ignored, and the callback receives only the flags.
                TryGetFlags(out flags);
                _changeCallback(flags);
            }
        }
    }

}
