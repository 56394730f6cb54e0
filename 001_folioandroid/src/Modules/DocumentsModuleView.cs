using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Repositories;

namespace folio_android.Modules
{
	/// <summary>
	/// A "documents" module: its documents by name; a tap shows the document's pages in the page
	/// viewer, or its page count in place while it has no pages.
	/// </summary>
	[Activity]
	public class DocumentsModuleView : ModuleItemsView<Document>
	{
		public DocumentsModuleView ()
		{
		}

		public DocumentsModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (Document item)
		{
			return item.Description;
		}

		protected override Issue ItemPages (Document item)
		{
			return DocumentRepository.AsPages (item);
		}

		protected override string ItemText (Document item)
		{
			return string.Format (Resources.GetString (Resource.String.module_pages_count), item.PageCount);
		}

		protected override string ItemImagePath (Document item)
		{
			return item.GetImagePath (ImagePathType.Full, "1");
		}
	}
}
