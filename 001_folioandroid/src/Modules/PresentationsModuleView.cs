using System.Linq;
using Android.App;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;

namespace folio_android.Modules
{
	/// <summary>
	/// A "presentations" module: the stored presentations by title, read afresh each time the
	/// items load; a tap shows the presentation's slide count and first slide.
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

		protected override string ItemText (ModuleItem item)
		{
			using (var slides = Slides (item))
				return slides == null ? null : string.Format (Resources.GetString (Resource.String.module_slides_count), slides.Items.Count);
		}

		protected override string ItemImagePath (ModuleItem item)
		{
			using (var slides = Slides (item)) {
				var first = slides == null ? null : slides.Items.FirstOrDefault ();
				return first == null ? null : first.GetImagePath (ImagePathType.Full);
			}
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
