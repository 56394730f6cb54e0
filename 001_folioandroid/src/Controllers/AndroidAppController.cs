using System;
using System.Linq;

using Cymetra;

using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;

using folio_android.Activities;
using folio_android.Modules;

namespace folio_android.Controllers
{
	/// <summary>
	/// The app's module definitions, folio:// navigation and the activity on screen.
	/// </summary>
	public class AndroidAppController : AppController
	{
		public override void OnLoadModuleDefinitions ()
		{
			ModuleDefinitions.RegisterAll ();
		}

		/// <summary>
		/// folio://root goes back to the home screen; folio://&lt;module id or type&gt;/... opens
		/// that module's view (for example folio://presentations/presentation/3 the presentations
		/// module).
		/// </summary>
		public override void OnNavigate (Uri url)
		{
			if (url.Host == "root") {
				// Every activity above the home screen closes.
				foreach (var activity in MyApp.Activities.SkipWhile (a => !(a is HomeActivity)).Skip (1).ToList ()) {
					activity.Finish ();
				}
				return;
			}

			// The host comes lower-cased from Uri.
			var module = AppManager.Content.Shell.Modules.FirstOrDefault (m => string.Equals (m.Id, url.Host, StringComparison.OrdinalIgnoreCase))
				?? AppManager.Content.Shell.Modules.FirstOrDefault (m => string.Equals (m.Type, url.Host, StringComparison.OrdinalIgnoreCase));
			if (module == null || MyApp.CurrentActivity == null) {
				Tracing.Trace ("Nowhere to navigate for {0}", url);
				return;
			}
			ModuleViewController.CreateFromModule (MyApp.CurrentActivity, module).PushActivity ();
		}

		public override object CurrentView {
			get { return MyApp.CurrentActivity; }
		}
	}
}
