/*
 * IsActive always reads false, and any assigned value is discarded.
 */
namespace Cymetra.Network
{
    public static class NetworkActivity
    {
        public static bool IsActive { get { return false; } set { } }
    }
}
