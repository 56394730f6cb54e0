using System.IO;
using System.Linq;
using Android.App;
using Cymetra.UI;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;

namespace folio_android.Modules
{
	/// <summary>
	/// A "slides" module: its items by description, else by image file; a tap shows the item's
	/// image, which can be clipped to a presentation.
	/// </summary>
	[Activity]
	public class SlidesModuleView : ModuleItemsView<ModuleItem>
	{
		private ToolbarButton _clip;

		public SlidesModuleView ()
		{
		}

		public SlidesModuleView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		public static string Title (ModuleItem item)
		{
			return string.IsNullOrEmpty (item.Description) ? Path.GetFileName (item.GetImagePath (ImagePathType.Full)) : item.Description;
		}

		protected override string ItemTitle (ModuleItem item)
		{
			return Title (item);
		}

		protected override string ItemImagePath (ModuleItem item)
		{
			return item.GetImagePath (ImagePathType.Full);
		}

		/// <summary>
		/// A Clip button clips the shown slide or all of them.
		/// </summary>
		public override void OnPushItem (object navContext, int itemIndex, bool animate)
		{
			base.OnPushItem (navContext, itemIndex, animate);
			var context = new PinItemContext ();
			context.AddType (PinItemType.OneToSlides, Resources.GetString (Resource.String.clip_current_slide));
			if (Module.Items.Count > 1)
				context.AddType (PinItemType.AllToSlides, Resources.GetString (Resource.String.clip_all_slides));
			context.Resolver = (type, pinItems) => {
				if (type == PinItemType.OneToSlides)
					pinItems.Add (new PinItem (Module.GetCurrentTypedItem<ModuleItem> ()));
				else
					pinItems.AddRange (Module.GetTypedItems<ModuleItem> ().Select (i => new PinItem (i)));
			};
			_clip = AppManager.Presentations.CreateClipButton (context);
			Commands.Clear ();
			Commands.Add (_clip);
			Commands.Update ();
		}

		/// <summary>
		/// Coming back to a shown slide brings its Clip button back before the module's buttons.
		/// </summary>
		protected override void OnResume ()
		{
			if (_clip != null && ItemShown) {
				Commands.Clear ();
				Commands.Add (_clip);
			}
			base.OnResume ();
		}
	}
}
