using Android.App;
using Android.OS;
using Android.Views;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;

namespace folio_android.Modules
{
	/// <summary>
	/// Any module inside a presentation: its items are clipped items, shown as slides are. The
	/// Presentation button offers to edit the items, edit, copy or delete the presentation.
	/// </summary>
	[Activity]
	public class PresentationItemsView : ModuleItemsView<PresentationModuleItem>
	{
		public PresentationItemsView ()
		{
		}

		public PresentationItemsView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected override string ItemTitle (PresentationModuleItem item)
		{
			return SlidesModuleView.Title (item);
		}

		protected override string ItemImagePath (PresentationModuleItem item)
		{
			return item.GetImagePath (ImagePathType.Full);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			var menu = FindViewById (Resource.Id.module_presentation);
			menu.Visibility = ViewStates.Visible;
			menu.Click += (sender, e) => {
				string[] choices = { Resources.GetString (Resource.String.presentation_items), Resources.GetString (Resource.String.presentation_edit), Resources.GetString (Resource.String.presentation_copy), Resources.GetString (Resource.String.presentation_delete) };
				new AlertDialog.Builder (this).SetItems (choices, (s, choice) => {
					switch (choice.Which) {
					case 0: ParentViewController.EditPresentationItems (); break;
					case 1: ParentViewController.EditPresentation (); break;
					case 2: ParentViewController.CopyPresentation (); break;
					default: ParentViewController.DeletePresentation (); break;
					}
				}).Show ();
			};
		}

		/// <summary>
		/// Back from the slide editor (or any other screen), a shown slide shows as it now is: the
		/// saved one, or the inserted one that is now current.
		/// </summary>
		protected override void OnResume ()
		{
			base.OnResume ();
			if (ItemShown && Module.CurrentIndex < Module.Items.Count)
				PushItem (null, Module.CurrentIndex, false);
		}

		/// <summary>
		/// Edit Slide follows the shown slide.
		/// </summary>
		public override void OnPushItem (object navContext, int itemIndex, bool animate)
		{
			base.OnPushItem (navContext, itemIndex, animate);
			var items = AppManager.UI.CommandBar.Items;
			PresentationCommands.UpdateCommands (ParentViewController, items);
			AppManager.UI.CommandBar.SetItems (items, false);
		}
	}
}
