using System.Net.Sockets;
using System.Net.NetworkInformation;


namespace Cymetra.Network
{
	/// <summary>
	/// Each member but None is a single bit (1 to 16), so values combine with |, e.g. Reachable|IsWWAN =
	/// 5. The enum lacks [Flags], so ToString on a combination prints the number.
	/// </summary>
	public enum NetworkReachabilityFlags
	{
		None                = 0,

		/// <summary>
		/// Specifies that the network destination is reachable and no
		/// connection is required.
		/// </summary>
		Reachable           = 1 << 0,

		IsDirect            = 1 << 1,

		/// <summary>
		/// Specifies that the network destination is reachable over the
		/// WWAN connection.
		/// </summary>
		IsWWAN              = 1 << 2,		

		/// <summary>
		/// Specifies that the network destination is reachable, but a 
		/// connection must first e established.  
		/// </summary>
		ConnectionRequired  = 1 << 3,

		IsLocalAddress      = 1 << 4,
	}
}
