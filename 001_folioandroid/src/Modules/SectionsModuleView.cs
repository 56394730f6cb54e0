using System.Linq;
using Android.App;
using Cyvetix.Folio.Api;

namespace folio_android.Modules
{
	/// <summary>
	/// A "sections" module: its sections by title and subtitle; a tap shows the section's image
	/// and the titles of its modules.
	/// </summary>
	[Activity]
	public class SectionsModuleView : ModuleItemsView<Section>
	{
		public SectionsModuleView ()
		{
		}

		public SectionsModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (Section item)
		{
			return item.Title;
		}

		protected override string ItemDescription (Section item)
		{
			return item.SubTitle;
		}

		protected override string ItemText (Section item)
		{
			return string.Join ("\n", item.Modules.Select (m => m.Title));
		}

		protected override string ItemImagePath (Section item)
		{
			return item.ImagePath;
		}
	}
}
