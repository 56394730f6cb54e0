using System.IO;
using Android.App;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// A "board" module: its boards by file name; a tap shows the board's text.
	/// </summary>
	[Activity]
	public class BoardModuleView : ModuleItemsView<Board>
	{
		public BoardModuleView ()
		{
		}

		public BoardModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (Board item)
		{
			return Path.GetFileNameWithoutExtension (item.FilePath);
		}

		protected override string ItemText (Board item)
		{
			return item.IsHtml ? PlainText (item.FileContent) : item.FileContent;
		}
	}
}
