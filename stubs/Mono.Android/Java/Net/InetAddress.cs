// Stands in for the Android platform: java.net.InetAddress over System.Net.IPAddress.
namespace Java.Net
{
	public class InetAddress : Java.Lang.Object
	{
		private readonly System.Net.IPAddress _address;

		internal InetAddress (System.Net.IPAddress address)
		{
			_address = address;
		}

		public string HostAddress {
			get { return _address.ToString (); }
		}
	}
}
