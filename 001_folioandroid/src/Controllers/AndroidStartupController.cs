using Android.App;
using Android.Views;
using Android.Widget;

using Cyvetix.Folio.Controllers;

namespace folio_android.Controllers
{
	/// <summary>
	/// Shows the start on the launcher screen: each step in splash_status under the progress bar,
	/// and an error in an alert; after a fatal one the launcher closes, as the app can't go on.
	/// </summary>
	public class AndroidStartupController : StartupController
	{
		protected override void OnBeginLoad ()
		{
			ShowStatus (Resource.String.start_loading);
		}

		protected override void OnBeginLoadShell ()
		{
			ShowStatus (Resource.String.start_checking);
		}

		protected override void OnBeginUpdateShell ()
		{
			ShowStatus (Resource.String.start_installing);
		}

		protected override void OnBeginLoadContent ()
		{
			ShowStatus (Resource.String.start_loading_content);
		}

		protected override void OnEndLoad ()
		{
			var activity = MyApp.CurrentActivity;
			if (activity != null) {
				activity.RunOnUiThread (() => HideProgress (activity));
			}
		}

		protected override void OnError (string title, string description, bool fatal)
		{
			var activity = MyApp.CurrentActivity;
			activity.RunOnUiThread (() => {
				HideProgress (activity);
				var alert = new AlertDialog.Builder (activity);
				alert.SetTitle (title);
				alert.SetIcon (Android.Resource.Drawable.IcDialogAlert);
				alert.SetMessage (description);
				alert.SetCancelable (!fatal);
				alert.SetPositiveButton ("OK", delegate {
					if (fatal) {
						activity.Finish ();
					}
				});
				alert.Show ();
			});
		}

		// The hooks come on the UI thread and on the loading worker alike.
		private static void ShowStatus (int text)
		{
			var activity = MyApp.CurrentActivity;
			if (activity != null) {
				activity.RunOnUiThread (() => {
					var status = activity.FindViewById<TextView> (Resource.Id.splash_status);
					if (status != null) {
						status.Text = activity.Resources.GetString (text);
					}
				});
			}
		}

		private static void HideProgress (Activity activity)
		{
			var progress = activity.FindViewById (Resource.Id.splash_progress);
			if (progress != null) {
				progress.Visibility = ViewStates.Gone;
			}
		}
	}
}
