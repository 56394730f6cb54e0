using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Repositories;

namespace folio_android.Modules
{
	/// <summary>
	/// A "gallery" module: its images by name; a tap shows the images in the page viewer from the
	/// one tapped, the module's current image following the page on show.
	/// </summary>
	[Activity]
	public class GalleryModuleView : ModuleItemsView<GalleryImage>
	{
		public GalleryModuleView ()
		{
		}

		public GalleryModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (GalleryImage item)
		{
			return item.Description;
		}

		protected override bool OpenItem (GalleryImage item)
		{
			PageViewer.Open (this, GalleryImageRepository.AsPages (Module), Module.CurrentIndex, page => Module.CurrentIndex = page);
			return true;
		}

		protected override string ItemImagePath (GalleryImage item)
		{
			return item.GetImagePath (ImagePathType.Full);
		}
	}
}
