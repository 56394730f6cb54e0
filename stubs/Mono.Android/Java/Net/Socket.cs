// Stands in for the Android platform: java.net.Socket over System.Net.Sockets.TcpClient.
using System;
using System.Net.Sockets;

namespace Java.Net
{
	public class Socket : Java.Lang.Object
	{
		private TcpClient _client;

		/// <summary>Connects within timeout milliseconds (0: no limit); throws when it cannot.</summary>
		public void Connect (SocketAddress endpoint, int timeout)
		{
			var address = (InetSocketAddress) endpoint;
			var client = new TcpClient ();
			try {
				var task = client.ConnectAsync (address.HostName, address.Port);
				if (!task.Wait (timeout > 0 ? timeout : -1))
					throw new TimeoutException ("connect timed out");
			} catch (AggregateException e) {
				client.Dispose ();
				throw e.InnerException;
			} catch (Exception) {
				client.Dispose ();
				throw;
			}
			_client = client;
		}

		public void Close ()
		{
			if (_client != null) {
				_client.Dispose ();
				_client = null;
			}
		}

		protected override void Dispose (bool disposing)
		{
			Close ();
		}
	}
}
