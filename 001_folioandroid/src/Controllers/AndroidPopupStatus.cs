using Android.Widget;

using Cymetra;
using Cymetra.Interfaces;
using Cymetra.UI;

namespace folio_android.Controllers
{
	/// <summary>
	/// The status popup: each message is a toast, long when it has no time to hide by or more
	/// than two seconds.
	/// </summary>
	public class AndroidPopupStatus : IPopupStatus
	{
		private Toast _toast;

		public void ShowSuccess (string text)
		{
			Show (text);
		}

		public void ShowFailed (string text)
		{
			Show (text);
		}

		public void ShowAction (string text)
		{
			Show (text);
		}

		public void ShowCreated (string text)
		{
			Show (text);
		}

		public void Show (string text)
		{
			Show (text, IconType.None, 0);
		}

		public void Show (string text, int autoHideDelay)
		{
			Show (text, IconType.None, autoHideDelay);
		}

		public void Show (string text, IconType buttonType)
		{
			Show (text, buttonType, 0);
		}

		public void Show (string text, IconType buttonType, int autoHideDelay)
		{
			Threading.InvokeOnMainThread (() => {
				Hide (false);
				_toast = Toast.MakeText (App.Current, text, autoHideDelay == 0 || autoHideDelay > 2 ? ToastLength.Long : ToastLength.Short);
				_toast.Show ();
			});
		}

		public void Hide (bool animated = true)
		{
			if (_toast != null) {
				_toast.Cancel ();
				_toast = null;
			}
		}
	}
}
