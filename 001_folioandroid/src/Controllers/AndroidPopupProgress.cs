using System;

using Android.App;

using Cymetra;
using Cymetra.Interfaces;

namespace folio_android.Controllers
{
	/// <summary>
	/// A progress popup: a dialog with a progress bar, the title and the detail text, over the
	/// screen on show. Its values may be set from any thread; the dialog follows on the UI thread.
	/// </summary>
	public class AndroidPopupProgress : IPopupProgress
	{
		private ProgressDialog _dialog;
		private string _titleText = "";
		private string _detailText = "";
		private float _progress;
		private PopupProgressMode _mode;

		public string TitleText {
			get { return _titleText; }
			set { _titleText = value; Update (); }
		}

		public string DetailText {
			get { return _detailText; }
			set { _detailText = value; Update (); }
		}

		/// <summary>
		/// 0 to 1.
		/// </summary>
		public float Progress {
			get { return _progress; }
			set { _progress = value; Update (); }
		}

		public PopupProgressMode Mode {
			get { return _mode; }
			set { _mode = value; Update (); }
		}

		public bool IsVisible { get; private set; }

		public void Show (bool animate)
		{
			IsVisible = true;
			Threading.InvokeOnMainThread (() => {
				if (_dialog == null && IsVisible) {
					_dialog = new ProgressDialog (MyApp.CurrentActivity ?? App.Current);
					_dialog.SetCancelable (false);
					Apply ();
					_dialog.Show ();
				}
			});
		}

		public void Hide (bool animate)
		{
			IsVisible = false;
			Threading.InvokeOnMainThread (() => {
				if (_dialog != null) {
					_dialog.Dismiss ();
					_dialog = null;
				}
			});
		}

		/// <summary>
		/// Shows the popup while the method runs on a worker thread.
		/// </summary>
		public void ShowWhileExecuting (Action method, bool animated)
		{
			Show (animated);
			Threading.InvokeOnWorkerThread (() => {
				try {
					method ();
				} finally {
					Hide (animated);
				}
			}, null);
		}

		private void Update ()
		{
			Threading.InvokeOnMainThread (Apply);
		}

		private void Apply ()
		{
			if (_dialog != null) {
				_dialog.SetTitle (_titleText);
				_dialog.SetMessage (_detailText);
				_dialog.Indeterminate = _mode != PopupProgressMode.Determinate;
				_dialog.Progress = (int)Math.Round (_progress * _dialog.Max);
			}
		}
	}
}
