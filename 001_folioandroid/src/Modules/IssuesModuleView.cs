using System.Linq;
using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// An "issues" module: its issues by title; a tap shows the issue's pages in the page viewer.
	/// </summary>
	[Activity]
	public class IssuesModuleView : ModuleItemsView<Issue>
	{
		public IssuesModuleView ()
		{
		}

		public IssuesModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (Issue item)
		{
			return item.Description;
		}

		protected override Issue ItemPages (Issue item)
		{
			return item;
		}

		protected override string ItemText (Issue item)
		{
			return string.Format (Resources.GetString (Resource.String.module_pages_count), item.Collection.Pages.Count);
		}

		protected override string ItemImagePath (Issue item)
		{
			var first = item.Collection.Pages.FirstOrDefault ();
			return first == null ? null : item.GetImagePath (ImagePathType.Full, first.Id);
		}
	}
}
