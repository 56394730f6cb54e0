using Android.App;
using Android.OS;

namespace folio_android.Activities
{
	/// <summary>
	/// The launcher screen.
	/// </summary>
	[Activity (Label = "@string/app_name", MainLauncher = true, Theme = "@style/Theme.Splash")]
	public class SplashActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			Cymetra.App.Current = this;
			SetContentView (Resource.Layout.splash);
		}
	}
}
