using System.Collections.Generic;

using Android.App;
using Android.OS;

using Cymetra.UI;

using Cyvetix.Folio;

using folio_android.Activities;
using folio_android.Controllers;

namespace folio_android
{
	/// <summary>
	/// The app's Application: created once before any activity; makes itself the context that
	/// Cymetra's helpers read, then the activity on screen, and configures Folio from
	/// Assets/Config.xml with the app's controllers.
	/// </summary>
	[Application (Label = "@string/app_name", Icon = "@drawable/icon")]
	public class MyApp : Application, Application.IActivityLifecycleCallbacks
	{
		/// <summary>
		/// The activity on screen (the last one resumed); null before the first.
		/// </summary>
		public static Activity CurrentActivity { get; private set; }

		/// <summary>
		/// The app's activities from the first created, while they are not destroyed.
		/// </summary>
		public static readonly List<Activity> Activities = new List<Activity> ();

		/// <summary>
		/// Screen width in pixels, read once at start; portrait, as the app's screens are.
		/// </summary>
		public int ScreenWidth { get; private set; }

		public override void OnCreate ()
		{
			base.OnCreate ();
			Cymetra.App.Current = this;
			RegisterActivityLifecycleCallbacks (this);
			ScreenWidth = (int)Cymetra.Device.Bounds.Width;

			var config = Config.FromApp ();
			config.RegisterController (typeof (AndroidAppController), UIControllerType.AppController);
			config.RegisterController (typeof (AndroidShellController), UIControllerType.ShellController);
			config.RegisterController (typeof (AndroidStartupController), UIControllerType.StartupController);
			config.RegisterController (typeof (AndroidUserController), UIControllerType.UserController);
			DialogControllers.Register (config);
			Factory.Implementation = new AndroidUIFactory ();
			Cymetra.Assets.AssetManager.RegisterDisplayViewType (typeof (AssetDisplayView));

			// Once per process, as ConfigureApplication asks; the launcher loads the content.
			AppManager.ConfigureApplication (config);
		}

		#region IActivityLifecycleCallbacks

		public void OnActivityResumed (Activity activity)
		{
			// Dialogs and popups open over the activity on screen.
			CurrentActivity = activity;
			Cymetra.App.Current = activity;
		}

		public void OnActivityCreated (Activity activity, Bundle savedInstanceState)
		{
			Activities.Add (activity);
		}

		public void OnActivityStarted (Activity activity)
		{
		}

		public void OnActivityPaused (Activity activity)
		{
		}

		public void OnActivityStopped (Activity activity)
		{
		}

		public void OnActivitySaveInstanceState (Activity activity, Bundle outState)
		{
		}

		public void OnActivityDestroyed (Activity activity)
		{
			Activities.Remove (activity);
		}

		#endregion
	}
}
