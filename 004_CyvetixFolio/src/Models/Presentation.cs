/*
 * Wraps an existing module item for use in a presentation: the wrapper copies the item's display
 * fields, keeps the original, and adds a position string. A slide page refers back to such a
 * wrapper through a weak reference rather than holding it directly.
 */
using System;

using Cymetra.Viewer;
using Cymetra.SQLite;

using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Stores;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	public class PresentationModuleItem : ModuleItem
	{
		public ModuleItem OriginalItem { get; private set; }
		
		public string Position;
		
		public PresentationModuleItem(ModuleItem item, string position, int order) : base()
		{
			OriginalItem = item;
			Position = position;
			
			ThumbPath = item.ThumbPath;
			ModuleId = item.ModuleId;
			ModuleType = item.ModuleType;
			Description = item.Description;
			PackageId = item.PackageId;
			Id = item.Id;
		}

		
		public override string GetImagePath(ImagePathType type, string position)
		{
			// The position argument is ignored, and this wrapper's stored Position is passed to
			// the original item instead.
			return OriginalItem.GetImagePath(type, this.Position);
		}
	}

	public class SlidePage : Page
	{
		Cymetra.WeakReference<PresentationModuleItem> _itemRef;
		public PresentationModuleItem PresentationItem { get { return _itemRef.Target; } }


		public SlidePage(string id, Collection collection, PresentationModuleItem item)
			: base(id, collection)
		{
			_itemRef = new Cymetra.WeakReference<PresentationModuleItem>(item);
		}
	}
}
