// Stands in for the Android platform: network state from the machine's interfaces (an up, non-loopback one counts as Wi-Fi).
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Net
{
	public enum ConnectivityType
	{
		Wifi = 1
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

		public NetworkInfo ActiveNetworkInfo {
			get { return IsOnline () ? new NetworkInfo (NetworkInfo.State.Connected) : null; }
		}

		public NetworkInfo GetNetworkInfo (ConnectivityType networkType)
		{
			// Any type but Wifi reads disconnected here. Android's getNetworkInfo gives null for a
			// network type the device does not support.
			bool connected = networkType == ConnectivityType.Wifi && IsOnline ();
			return new NetworkInfo (connected ? NetworkInfo.State.Connected : NetworkInfo.State.Disconnected);
		}

		private static bool IsOnline ()
		{
			return NetworkInterface.GetAllNetworkInterfaces ().Any (n =>
				n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		private readonly State _state;

		internal NetworkInfo (State state)
		{
			_state = state;
		}

		public bool IsConnected {
			get { return _state == State.Connected; }
		}

		public State GetState ()
		{
			return _state;
		}

		public enum State
		{
			Connected,
			Disconnected
		}
	}
}
