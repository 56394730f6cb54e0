using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// A "links" module: its links by title and description; a tap shows the link's URL.
	/// </summary>
	[Activity]
	public class LinksModuleView : ModuleItemsView<Link>
	{
		public LinksModuleView ()
		{
		}

		public LinksModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (Link item)
		{
			return item.Title;
		}

		protected override string ItemDescription (Link item)
		{
			return item.Description;
		}

		protected override string ItemText (Link item)
		{
			return item.Url;
		}
	}
}
