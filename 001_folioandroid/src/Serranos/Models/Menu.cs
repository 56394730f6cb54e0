using System.Collections.Generic;
using Cyvetix.Folio.Api;

namespace Serranos.Models
{
	/// <summary>
	/// A menu, an item of a "va-menu" module: its groups of listings.
	/// </summary>
	public class Menu : ModuleItem
	{
		public List<MenuGroup> Groups { get; } = new List<MenuGroup> ();
	}

	public class MenuGroup
	{
		public List<MenuListing> Items { get; } = new List<MenuListing> ();
	}
}
