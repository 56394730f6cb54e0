/*
 * Names the side of an area that something touches, or None.
 */
namespace Cymetra
{
	public enum Edge
	{
		None,
		Left,
		Right,
		Top,
		Bottom,
	}
}
