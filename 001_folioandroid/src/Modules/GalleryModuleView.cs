using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// A "gallery" module: its images by name; a tap shows the image.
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

		protected override string ItemImagePath (GalleryImage item)
		{
			return item.GetImagePath (ImagePathType.Full);
		}
	}
}
