using System;
using System.Linq;

using Cymetra.Viewer;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	/// <summary>
	/// A module item shown as a viewer collection; a position is the id of one of its pages.
	/// Disposing the item disposes the collection.
	/// </summary>
	public class Issue : ModuleItem
	{
		public Collection Collection { get; set; }

		public PinItemContext PinItemContext { get; set; }

		/// <summary>
		/// Index of the page on show, set by the viewer.
		/// </summary>
		public int SelectedIndex { get; set; }

		public PinItem GetPinItem(Page page)
		{
			return new PinItem(this, page.Id);
		}

		/// <summary>
		/// Full, Slide and Source give the page's own image, Progressive its preview and Thumbnail
		/// its thumb (or the preview); an unknown page id gives "".
		/// </summary>
		public override string GetImagePath(ImagePathType type, string position)
		{
			var page = Collection == null ? null : Collection.Pages.FirstOrDefault(p => p.Id == position);
			if (page == null)
				return "";

			switch (type)
			{
				case ImagePathType.Thumbnail:
					return string.IsNullOrEmpty(page.Thumb) ? page.GetImagePath(PageImageType.PageProgressive) : page.Thumb;
				case ImagePathType.Progressive:
					return page.GetImagePath(PageImageType.PageProgressive);
				default:
					return page.GetImagePath(PageImageType.PageSource);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Collection != null)
			{
				Collection.Dispose();
				Collection = null;
			}

			base.Dispose(disposing);
		}
	}
}
