// Stands in for the Android platform: java.net.NetworkInterface over System.Net.NetworkInformation.
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Java.Util;

namespace Java.Net
{
	public class NetworkInterface : Java.Lang.Object
	{
		private readonly System.Net.NetworkInformation.NetworkInterface _nic;

		private NetworkInterface (System.Net.NetworkInformation.NetworkInterface nic)
		{
			_nic = nic;
		}

		public static IEnumeration NetworkInterfaces {
			get {
				var list = new List<Java.Lang.Object> ();
				foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces ())
					list.Add (new NetworkInterface (nic));
				return new Enumeration (list);
			}
		}

		public bool IsUp {
			get { return _nic.OperationalStatus == OperationalStatus.Up; }
		}

		public bool IsLoopback {
			get { return _nic.NetworkInterfaceType == NetworkInterfaceType.Loopback; }
		}

		public bool IsPointToPoint {
			// This is judged from the interface type (PPP or tunnel) here, not from the system's
			// point-to-point flag as in Java.
			get { return _nic.NetworkInterfaceType == NetworkInterfaceType.Ppp || _nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel; }
		}

		public IEnumeration InetAddresses {
			get {
				var list = new List<Java.Lang.Object> ();
				foreach (var a in _nic.GetIPProperties ().UnicastAddresses)
					list.Add (new InetAddress (a.Address));
				return new Enumeration (list);
			}
		}
	}
}
