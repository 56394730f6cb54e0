/*
 * Gives the event signature for progress updates, which passes the sender and a
 * ProgressUpdateEventArgs.
 */
namespace Cymetra
{
	public delegate void ProgressUpdateHandler (object sender, ProgressUpdateEventArgs data);
}
