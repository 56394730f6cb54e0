using System.IO;
using Android.App;
using Cyvetix.Folio.Api;

namespace folio_android.Modules
{
	/// <summary>
	/// A "slides" module, and any module inside a presentation (whose items are clipped items):
	/// its items by description, else by image file; a tap shows the item's image.
	/// </summary>
	[Activity]
	public class SlidesModuleView : ModuleItemsView<ModuleItem>
	{
		public SlidesModuleView ()
		{
		}

		public SlidesModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (ModuleItem item)
		{
			return string.IsNullOrEmpty (item.Description) ? Path.GetFileName (item.GetImagePath (ImagePathType.Full)) : item.Description;
		}

		protected override string ItemImagePath (ModuleItem item)
		{
			return item.GetImagePath (ImagePathType.Full);
		}
	}
}
