/*
 * Holds the app's shared managers as static fields created with the class, and runs startup:
 * ConfigureApplication stores the config and initialises subsystems in a fixed order, ending with
 * the URL handler, then LoadApplication hands loading to a startup controller.
 */
using System;
using Cymetra;
using Cymetra.Loggr;
using Cymetra.Viewer;
using Cyvetix.Folio.Controllers;

namespace Cyvetix.Folio
{
	/// <summary>
	/// AppManager:
	/// - maintains state
	/// - starts up the application
	/// </summary>
	public static class AppManager
	{
		/// <summary>
		/// Gets the app configuration
		/// </summary>
		public static Config Config { get; private set; }

		// Managers
		public static EventManager Events = new EventManager();
		public static HelpManager Help = new HelpManager();
		public static PresentationManager Presentations = new PresentationManager();
		public static PackageManager Packages = new PackageManager();
		public static ModuleManager Modules = new ModuleManager();
		public static UserManager Users = new UserManager();
		public static ContentManager Content = new ContentManager();
		public static UIManager UI = new UIManager();

		// NOTE: This should only be called once, usually at the start of the entry point
		public static void ConfigureApplication(Config config)
		{
			Config = config;

			Tracing.Trace("Initializing resources");
			Resources.Init();

			Tracing.Trace("Initializing tracking");
			TrackingManager.Init();

			Tracing.Trace("Initializing packages");
			Packages.Init();

			Tracing.Trace("Initializing notifications");
			NotificationManager.Init();

			Tracing.Trace("Initializing modules");
			Modules.Init();

			Tracing.Trace("Initializing theme manager");
			ThemeManager.Init();

			Assets.FolioUrlHandler.Register();
		}

		private static StartupController _startupController;

		public static void LoadApplication(object context, Action<bool> callback)
		{
			// The startup controller is fetched from UI once and reused by later calls; the
			// callback is passed straight to its Load.
			if (_startupController == null)
			{
				_startupController = UI.GetUIController<StartupController>(UIControllerType.StartupController);
			}

			_startupController.Load(context, callback);
		}
	}
}
