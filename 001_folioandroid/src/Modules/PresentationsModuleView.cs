using System.Linq;
using Android.App;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;

namespace folio_android.Modules
{
	/// <summary>
	/// A "presentations" module: the stored presentations by title, read afresh each time the
	/// items load, each with its slide count; a tap opens the presentation.
	/// </summary>
	[Activity]
	public class PresentationsModuleView : ModuleItemsView<ModuleItem>
	{
		public PresentationsModuleView ()
		{
		}

		public PresentationsModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		public override void OnLoadItems ()
		{
			Module.ParseItems ();
			base.OnLoadItems ();
		}

		protected override string ItemTitle (ModuleItem item)
		{
			return item.Description;
		}

		protected override string ItemDescription (ModuleItem item)
		{
			using (var slides = Slides (item))
				return slides == null ? null : string.Format (Resources.GetString (Resource.String.module_slides_count), slides.Items.Count);
		}

		/// <summary>
		/// The presentations are listed afresh on coming back, as one may have been made, changed
		/// or deleted.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			ReloadItems ();
		}

		public override void OnPushItem (object navContext, int itemIndex, bool animate)
		{
			var presentation = PresentationManager.GetPresentation (int.Parse (Module.Items [itemIndex].Id));
			if (presentation != null)
				AppManager.Presentations.PushPresentation (presentation);
		}

		/// <summary>
		/// The presentation's slides, or null when it was deleted since the list loaded.
		/// </summary>
		private static PresentationModule Slides (ModuleItem item)
		{
			var presentation = PresentationManager.GetPresentation (int.Parse (item.Id));
			return presentation == null ? null : new PresentationModule (presentation, "slides");
		}
	}
}
