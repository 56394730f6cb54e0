/*
 * Gives the event signature for a tap, which passes the sender and a TappedEventArgs.
 */
namespace Cymetra
{
	public delegate void TappedHandler (object sender, TappedEventArgs data);
}
