using Cyvetix.Folio.Api;
using Cymetra;
using Cymetra.UI;

namespace Cyvetix.Folio
{
	/// <summary>
	/// Global lookup tables rebuilt by ContentManager on every load of packages.
	/// </summary>
	public static class Reference
	{
		/// <summary>
		/// Buttons are indexed on an 'id' key. A button can be 'called' to perform an asset action.
		/// </summary>
		public static HashedList<CommandButton> Buttons = new HashedList<CommandButton>(delegate(CommandButton item)
			{ 
				return item.Id; 
			}
		);

		/// <summary>
		/// Hotspots are indexed on an 'id' key. A hotspot can be 'called' to perform an asset action.
		/// </summary>
		public static HashedList<CommandHotspot> Hotspots = new HashedList<CommandHotspot>(delegate(CommandHotspot item)
			{ 
				return item.Id; 
			}
		);
	}
}
