using System;
using Android.App;
using Android.Content;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// A "links" module: its links by title and description; a tap follows the link: a folio://
	/// link in the app, any other in the device's browser.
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

		protected override bool OpenItem (Link item)
		{
			if (item.Url.StartsWith ("folio://", StringComparison.OrdinalIgnoreCase)) {
				AppManager.UI.Navigate (item.Url);
			} else {
				StartActivity (new Intent (Intent.ActionView, Android.Net.Uri.Parse (item.Url)));
			}
			return true;
		}
	}
}
