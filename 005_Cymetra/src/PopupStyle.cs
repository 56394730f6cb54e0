/*
 * Lists the presentation styles a popup can take, from Full to Translucent.
 */
namespace Cymetra
{
	public enum PopupStyle
	{
		Full,
		Window,
		Sheet,
		FullScreen,
		Sized,
		Translucent,
	}
}
