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
		/// folio://root goes back to the home screen; folio://presentations/presentation/&lt;id&gt;
		/// opens that presentation's screen; folio://&lt;module id or type&gt;/... opens that
		/// module's view with its section.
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
			if (url.Host == "presentations" && url.Segments.Length == 3 && url.Segments [1] == "presentation/") {
				var presentation = PresentationManager.GetPresentation (int.Parse (url.Segments [2]));
				if (presentation != null)
					new AndroidPresentationController (presentation).Show ();
				return;
			}

			// The host comes lower-cased from Uri.
			var module = AppManager.Content.Shell.Modules.FirstOrDefault (m => string.Equals (m.Id, url.Host, StringComparison.OrdinalIgnoreCase))
				?? AppManager.Content.Shell.Modules.FirstOrDefault (m => string.Equals (m.Type, url.Host, StringComparison.OrdinalIgnoreCase));
			if (module == null || MyApp.CurrentActivity == null) {
				Tracing.Trace ("Nowhere to navigate for {0}", url);
				return;
			}
			// With the module's section, as from the home screen, the view shows the section's buttons.
			var section = AppManager.Content.Shell.Sections.FirstOrDefault (s => s.Modules.Contains (module));
			ModuleViewController.CreateFromModule (section == null ? MyApp.CurrentActivity : new SectionContext (MyApp.CurrentActivity, section), module).PushActivity ();
		}

		public override object CurrentView {
			get { return MyApp.CurrentActivity; }
		}
	}
}
