/*
 * Lists vertical placement choices; Middle is the default because it is the zero value.
 */
namespace Cymetra
{
	public enum VerticalAlignment
	{
		Middle,
		Top,
		Bottom,
    }
}
