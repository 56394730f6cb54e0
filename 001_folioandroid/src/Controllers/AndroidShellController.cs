using Android.App;

using Cymetra.Interfaces;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;

namespace folio_android.Controllers
{
	/// <summary>
	/// The shell around the screens: one command bar, one status popup and the progress popups,
	/// shared by every instance (Folio creates a controller for each request), and the theme.
	/// </summary>
	public class AndroidShellController : ShellController
	{
		private static readonly AndroidCommandBar _commandBar = new AndroidCommandBar ();
		private static readonly AndroidPopupStatus _statusPopup = new AndroidPopupStatus ();
		private static AndroidPopupProgress _progressPopup;

		public override IToolbar CommandBar {
			get { return _commandBar; }
		}

		public override IPopupStatus StatusPopup {
			get { return _statusPopup; }
		}

		public override IPopupProgress GetNewProgressPopup ()
		{
			_progressPopup = new AndroidPopupProgress ();
			return _progressPopup;
		}

		public override IPopupProgress GetCurrentProgressPopup ()
		{
			return _progressPopup ?? GetNewProgressPopup ();
		}

		public override void OnThemeChanged (Theme theme)
		{
			var activity = MyApp.CurrentActivity;
			if (activity != null) {
				activity.RunOnUiThread (() => ApplyTheme (activity, theme));
			}
		}

		/// <summary>
		/// Colours the screen's background and its command bar, if it has one, from the theme.
		/// </summary>
		public static void ApplyTheme (Activity activity, Theme theme)
		{
			activity.FindViewById (Android.Resource.Id.Content).SetBackgroundColor (theme.Background.Color);
			var bar = activity.FindViewById (Resource.Id.command_bar);
			if (bar != null) {
				bar.SetBackgroundColor (theme.CommandBarColor);
			}
		}
	}
}
