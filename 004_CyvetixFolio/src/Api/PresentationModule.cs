using Cyvetix.Folio.Models;
using System.Linq;
using Cyvetix.Folio.Stores;
using Cymetra;

namespace Cyvetix.Folio.Api
{
	/// <summary>
	/// A module whose items come from a stored presentation, not from package content; every change
	/// writes to the store and then reloads Items.
	/// </summary>
	public class PresentationModule : Module
	{
		//
		// Properties
		//
		public Presentation Presentation { get; private set; }
		
		
		//
		// Constructors
		//
		public PresentationModule (Presentation presentation, string moduleType) : base (null, "")
		{
			Presentation = presentation;
			Title = presentation.Title;
			Type = moduleType;
			
			// Items stay as they were if the module type cannot be found.
			ReloadItems ();
		}
		
		
		
		//
		// Methods
		//
		public void ReloadItems ()
		{
			Tracing.Trace ("Loading presentation module: {0}, type={1}", Presentation.Title, Type);
			var moduleType = AppManager.Modules.Find (Type);
			if (moduleType != null)
			{
				Items = moduleType.LoadItemRepository ().GetItems (this);
			}
		}
		
		public void ReorderItem (int srcIndex, int destIndex)
		{
			using (var presentationItems = new PresentationItems ())
			{
				presentationItems.ReorderForPresentationByType (Presentation.ID, Type, srcIndex, destIndex);
			}
			
			ReloadItems ();
		}
		
		public void RemoveItem (int index)
		{
			using (var presentationItems = new PresentationItems ())
			{
				presentationItems.DeleteForPresentationByType (Presentation.ID, Type, index);
			}
			
			ReloadItems ();
		}
		
		public void RemoveAllItems ()
		{
			using (var presentationItems = new PresentationItems ())
			{
				presentationItems.DeleteAllForPresentationByType (Presentation.ID, Type);
			}
			
			ReloadItems ();
		}
		
		public long InsertItem (PresentationItem item)
		{
			return InsertItem (item, CurrentIndex);
		}
		
		/// <summary>
		/// Inserts then reorders on this module's Type ordering, and
		/// returns the new row id.
		/// </summary>
		public long InsertItem (PresentationItem item, int index)
		{
			long id = 0;
			using (var presentationItems = new PresentationItems ())
			{
				item.PresentationID = Presentation.ID;
				
				// How we handle things when we're showing the actual place in the presentation
				// then we don't bump up the order since the new one will be at the end
				id = presentationItems.AddWithoutNotification (item);
				
				// Reorder the presentation items to insert the item where it belongs
				presentationItems.ReorderForPresentationByType (Presentation.ID, Type, item.Order, index);
			}
			
			ReloadItems ();
			
			return id;
		}
	}
}
