/*
 * Lists two run-loop selectors, Current and ModeDefault, as a plain enum.
 */
namespace Cymetra.Network
{
	public enum CFRunLoop
	{
		Current,
		ModeDefault
	}
}
