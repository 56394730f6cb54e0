using System.IO;
using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// An "html" module: its pages by title; a tap shows the page's text.
	/// </summary>
	[Activity]
	public class HtmlModuleView : ModuleItemsView<HtmlPage>
	{
		public HtmlModuleView ()
		{
		}

		public HtmlModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (HtmlPage item)
		{
			return item.Description;
		}

		protected override string ItemText (HtmlPage item)
		{
			return PlainText (File.ReadAllText (item.HtmlPath));
		}
	}
}
