/*
 * Stores an address given either as a byte array or as an integer, without exposing either value.
 */
namespace Cymetra.Network
{
    public class IPAddress
    {
        private byte[] p;
        private int p1;

        public IPAddress(byte[] p)
        {
            this.p = p;
        }

        public IPAddress(int p1)
        {
            this.p1 = p1;
        }
    }
}
