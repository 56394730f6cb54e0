using System;
using System.IO;
using Android.OS;
using Android.Runtime;
using Cyvetix.Folio;
using folio_android;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Starts the app in the test process once, as the device does: its Application (MyApp) is
	/// created and its OnCreate runs on the UI thread, which registers the app's controllers and UI
	/// factory and calls AppManager.ConfigureApplication, with Data/Config.xml as the app's
	/// Config.xml asset for that call.
	/// </summary>
	static class FolioApp
	{
		private static readonly Lazy<MyApp> _app = new Lazy<MyApp> (Create);

		public static string Data (string name)
		{
			return Path.Combine (AppContext.BaseDirectory, "Data", name);
		}

		/// <summary>
		/// The started app, made the device's Application again (a test's AppRuntime.Reset forgets it).
		/// </summary>
		public static MyApp Start ()
		{
			AppRuntime.Application = _app.Value;
			return _app.Value;
		}

		private static MyApp Create ()
		{
			// Config.xml names Loggr keys: events go to the test data folder, not the home folder.
			Cymetra.Loggr.Config.EventsFile = Path.Combine (TestSetup.DataDir, "loggr-events.log");
			var app = new MyApp ();
			Exception error = null;
			AsApp (File.ReadAllText (Data ("Config.xml")), () => {
				new Handler (Looper.MainLooper).Post (() => {
					try {
						AppRuntime.Application = app;
						app.OnCreate ();
					} catch (Exception e) {
						error = e;
					}
				});
				Assert.True (Looper.MainLooper.WaitForIdle (10000));
			});
			if (error != null)
				throw error;
			return app;
		}

		/// <summary>
		/// Config.FromApp with xml as the app's Config.xml asset (none when null).
		/// </summary>
		public static Config FromApp (string xml)
		{
			Config config = null;
			AsApp (xml, () => config = Config.FromApp ());
			return config;
		}

		/// <summary>
		/// Runs the action with the app folder one whose Assets/ holds just xml (none when null) as
		/// its Config.xml.
		/// </summary>
		private static void AsApp (string xml, Action action)
		{
			string original = AppRuntime.AppDirectory;
			string app = AppProcess.AppWithAssets (assets => {
				if (xml != null) {
					File.WriteAllText (Path.Combine (assets, "Config.xml"), xml);
				}
			});
			AppRuntime.AppDirectory = app;
			try {
				action ();
			} finally {
				AppRuntime.AppDirectory = original;
			}
		}
	}
}
