/*
 * Names the side a popover arrow points to, with Any and Unknown as extra options.
 */
namespace Cymetra
{
	public enum PopoverArrowDirection
	{
		Up,
		Down,
		Left,
		Right,
		Any,
		Unknown
	}
}
