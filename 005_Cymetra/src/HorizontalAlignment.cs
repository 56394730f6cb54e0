/*
 * Lists horizontal placement choices; Center is the default because it is the zero value.
 */
namespace Cymetra
{
	public enum HorizontalAlignment
	{
		Center,
		Left,
		Right,
	}
}
