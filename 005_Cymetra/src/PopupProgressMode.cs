/*
 * Lists progress display modes; Indefinite is an alias that has the same value as Indeterminate.
 */
namespace Cymetra
{
	public enum PopupProgressMode
	{
		Indeterminate,
		Determinate,
		Indefinite = Indeterminate,
		Pulsing,
	}
}
