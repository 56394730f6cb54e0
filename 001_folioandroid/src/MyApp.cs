using Android.App;

namespace folio_android
{
	/// <summary>
	/// The app's Application: created once before any activity; makes itself the context that
	/// Cymetra's helpers read.
	/// </summary>
	[Application (Label = "@string/app_name", Icon = "@drawable/icon")]
	public class MyApp : Application
	{
		/// <summary>
		/// The screen's width in pixels.
		/// </summary>
		public int ScreenWidth {
			get { return Resources.DisplayMetrics.WidthPixels; }
		}

		public override void OnCreate ()
		{
			base.OnCreate ();
			Cymetra.App.Current = this;
		}
	}
}
