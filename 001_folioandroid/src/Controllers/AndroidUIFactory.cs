using Cymetra.Interfaces;

namespace folio_android.Controllers
{
	/// <summary>
	/// The app's UI pieces behind Cymetra.UI.Factory.
	/// </summary>
	public class AndroidUIFactory : IUIFactory
	{
		public IPopupMenu NewPopupMenu ()
		{
			return new AndroidPopupMenu ();
		}
	}
}
