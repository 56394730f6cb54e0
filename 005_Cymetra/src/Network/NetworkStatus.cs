/*
 * Lists how the network is reached: not at all, by carrier data, or by WiFi.
 */
namespace Cymetra.Network
{
	public enum NetworkStatus
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaWiFiNetwork
	}
}
