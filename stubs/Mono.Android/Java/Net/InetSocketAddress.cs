// Stands in for the Android platform: java.net.SocketAddress and InetSocketAddress.
namespace Java.Net
{
	public abstract class SocketAddress : Java.Lang.Object
	{
	}

	public class InetSocketAddress : SocketAddress
	{
		public InetSocketAddress (string hostname, int port)
		{
			HostName = hostname;
			Port = port;
		}

		public string HostName { get; private set; }

		public int Port { get; private set; }
	}
}
