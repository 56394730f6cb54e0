using System.Collections.Generic;
using System.Linq;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Stores;

namespace folio_android.Modules
{
	/// <summary>
	/// The items of a "presentations" module: the stored presentations outside sessions, each as
	/// an item whose Id is the presentation's id and whose Description is its title.
	/// </summary>
	public class PresentationsRepository : ModuleItemRepository
	{
		protected override ModuleItem GetDefaultItem (Module module)
		{
			return new ModuleItem ();
		}

		protected override List<ModuleItem> LoadItems (Module module)
		{
			using (var presentations = new Presentations ()) {
				return presentations.GetAll ().Select (p => new ModuleItem {
					Id = p.ID.ToString (),
					Description = p.Title,
					ModuleId = module.Id,
					PackageId = module.PackageId,
					ModuleType = module.Type
				}).ToList ();
			}
		}
	}
}
