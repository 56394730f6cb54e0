/*
 * Parses a menu module's XML into Menu items: LoadItems walks each menu, its groups and their
 * items into MenuListing entries, and GetDefaultItem supplies an empty Menu. Loading also stores
 * the location's phone in Globals for the rest of the app.
 */
using System;
using System.Collections.Generic;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Serranos.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// Reads the "menu" elements of a "va-menu" module into Menu items, each of "group" elements
	/// of "item" listings; the module's "location" element gives the current location's phone.
	/// </summary>
	public class MenuRepository : ModuleItemRepository
	{
		protected override ModuleItem GetDefaultItem (Module module)
		{
			return new Menu ();
		}

		protected override List<ModuleItem> LoadItems (Module module)
		{
			List<ModuleItem> items = new List<ModuleItem> ();

			try {
				this.TrackParsingBegin (module);

				// A missing phone stores an empty string, so a phone from an earlier load does not
				// remain.
				Globals.Locations.Current.Info.Contact.Phone = this.LoadAttribute (module.XmlNode, "location", "phone", false, "");

				foreach (var node in this.TryParseItems (module.XmlNode.Element ("menus"), "menu", false)) {
					Menu menu = new Menu ();
					menu.Id = this.LoadAttribute (node, "id", true, "");
					menu.ModuleId = module.Id;
					menu.PackageId = module.PackageId;
					menu.ModuleType = module.Type;

					foreach (var groupNode in this.TryParseItems (node, "group", false)) {
						MenuGroup group = new MenuGroup ();
						foreach (var itemNode in this.TryParseItems (groupNode, "item", false)) {
							MenuListing listing = new MenuListing ();
							listing.Uid = this.LoadAttribute (itemNode, "uid", true, "");
							listing.Name = this.LoadAttribute (itemNode, "name", false, "");
							listing.Description = this.LoadChildValue (itemNode, "description", false, "");
							listing.Price = this.LoadAttribute (itemNode, "price", false, "");
							// The display price falls back to the raw price, so an item with price
							// 12 and no price-display shows 12.
							listing.PriceForDisplay = this.LoadAttribute (itemNode, "price-display", false, listing.Price);
							string image = this.LoadAttribute (itemNode, "image", false, "");
							// An empty or absent image attribute adds no image entry.
							if (!String.IsNullOrEmpty (image)) {
								listing.Images.Add (new ImageUrl { Type = ImageUrlType.Image, Url = image });
							}
							group.Items.Add (listing);
						}
						menu.Groups.Add (group);
					}

					items.Add (menu);
				}
			} catch (Exception x) {
				// A parse failure is only logged. Menus completed before it are still returned,
				// and the menu being read when it failed is dropped because it is added only at
				// the end.
				Diagnostics.WriteWarning ("'{0}' threw exception '{1}'", this.GetParsingName (), x.Message);
			}

			return items;
		}
	}
}
