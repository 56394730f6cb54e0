/*
 * Holds no state or behaviour of its own; it only has a public parameterless constructor.
 */
namespace Cymetra.UI
{
	public class Element
	{
		public Element ()
		{
		}
	}
}
