/*
 * Lists portrait or landscape layout; Portrait is the default because it is the zero value.
 */
namespace Cymetra
{
	public enum Orientation
	{
		Portrait,
		Landscape
	}
}
