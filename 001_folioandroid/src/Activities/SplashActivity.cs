using Android.App;
using Android.Content;
using Android.OS;

using Cyvetix.Folio;

namespace folio_android.Activities
{
	/// <summary>
	/// The launcher screen: shows the start's progress while the shell package is installed or
	/// updated and the content loaded, then gives way to the home screen. A failed start ends in
	/// the startup controller's alert.
	/// </summary>
	[Activity (Label = "@string/app_name", MainLauncher = true, Theme = "@style/Theme.Splash")]
	public class SplashActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			Cymetra.App.Current = this;
			SetContentView (Resource.Layout.splash);

			AppManager.LoadApplication (this, (loaded) => {
				StartActivity (new Intent (this, typeof (HomeActivity)));
				Finish ();
			});
		}
	}
}
