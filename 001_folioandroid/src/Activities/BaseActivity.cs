using Android.App;
using Android.OS;

namespace folio_android.Activities
{
	/// <summary>
	/// An app screen: shows its layout under its title.
	/// </summary>
	public class BaseActivity : Activity
	{
		/// <summary>
		/// The icon and home-as-up belong to the title bar, which the device does not draw.
		/// </summary>
		protected void OnCreate (Bundle bundle, int layoutResId, string title, int iconResId, bool homeAsUp)
		{
			base.OnCreate (bundle);
			SetContentView (layoutResId);
			Title = title;
		}
	}
}
