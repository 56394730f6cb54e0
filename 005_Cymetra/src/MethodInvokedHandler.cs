/*
 * Gives the event signature for a method-invoked notification, which carries the sender and a
 * MethodInvokedEventArgs.
 */
namespace Cymetra
{
	public delegate void MethodInvokedHandler (object sender, MethodInvokedEventArgs data);
}
