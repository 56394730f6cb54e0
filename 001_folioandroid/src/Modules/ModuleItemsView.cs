using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// A module's view: its items of type TItem as a list of titles and descriptions. A tap pushes
	/// the item, which opens its pages in the page viewer when it has pages, or else shows in
	/// place of the list (its text and image) until back.
	/// </summary>
	public abstract class ModuleItemsView<TItem> : ModuleViewController where TItem : ModuleItem
	{
		private List<TItem> _items = new List<TItem> ();

		/// <summary>
		/// Android makes the activity with this one; OnCreate takes the module from the instance
		/// that pushed it.
		/// </summary>
		protected ModuleItemsView ()
		{
		}

		protected ModuleItemsView (Module module, string menuTitle) : base (module, menuTitle)
		{
		}

		protected abstract string ItemTitle (TItem item);

		/// <summary>
		/// The line under the title, or null for none.
		/// </summary>
		protected virtual string ItemDescription (TItem item)
		{
			return null;
		}

		/// <summary>
		/// The text shown for the item, or null for none.
		/// </summary>
		protected virtual string ItemText (TItem item)
		{
			return null;
		}

		/// <summary>
		/// The image file shown for the item, or null for none.
		/// </summary>
		protected virtual string ItemImagePath (TItem item)
		{
			return null;
		}

		/// <summary>
		/// The item's pages for the page viewer, or null to show the item in place.
		/// </summary>
		protected virtual Issue ItemPages (TItem item)
		{
			return null;
		}

		/// <summary>
		/// Opens the item on a screen of its own (by default its pages from the first); false
		/// shows it in place.
		/// </summary>
		protected virtual bool OpenItem (TItem item)
		{
			var pages = ItemPages (item);
			if (pages == null || pages.Collection == null || pages.Collection.Pages.Count == 0) {
				return false;
			}
			PageViewer.Open (this, pages, 0, null);
			return true;
		}

		/// <summary>
		/// HTML as plain text: line breaks and the ends of paragraphs, headings and list items
		/// become new lines, other tags are dropped.
		/// </summary>
		protected static string PlainText (string html)
		{
			string text = Regex.Replace (html ?? "", "<br\\s*/?>|</(p|div|h\\d|li)>", "\n", RegexOptions.IgnoreCase);
			return Regex.Replace (text, "<.*?>", "", RegexOptions.Singleline).Trim ();
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.module_view);

			FindViewById<ListView> (Resource.Id.module_items).ItemClick += (sender, e) => PushItem (null, e.Position, true);
		}

		/// <summary>
		/// Whether an item shows in place of the list.
		/// </summary>
		protected bool ItemShown {
			get { return FindViewById (Resource.Id.module_item).Visibility == ViewStates.Visible; }
		}

		/// <summary>
		/// Back from a shown item returns to the list.
		/// </summary>
		public override void OnBackPressed ()
		{
			if (ItemShown) {
				FindViewById (Resource.Id.module_item).Visibility = ViewStates.Gone;
				FindViewById (Resource.Id.module_items).Visibility = ViewStates.Visible;
				return;
			}
			base.OnBackPressed ();
		}

		public override void OnLoadItems ()
		{
			// Typed and filtered by the module's tags; items of another type are left out.
			_items = Module.GetTypedItems<TItem> ().Where (i => i != null).ToList ();
			FindViewById<ListView> (Resource.Id.module_items).Adapter = new ItemsAdapter (this);
		}

		public override void OnUnloadItems ()
		{
			FindViewById<ListView> (Resource.Id.module_items).Adapter = null;
			_items = new List<TItem> ();
		}

		public override void OnUpdateTitle ()
		{
			Title = ModuleTitle;
		}

		public override void OnPushItem (object navContext, int itemIndex, bool animate)
		{
			Module.CurrentIndex = itemIndex;
			var item = _items [itemIndex];
			if (OpenItem (item)) {
				return;
			}

			FindViewById<TextView> (Resource.Id.module_item_title).Text = ItemTitle (item);

			var text = FindViewById<TextView> (Resource.Id.module_item_text);
			text.Text = ItemText (item) ?? "";
			text.Visibility = text.Text.Length > 0 ? ViewStates.Visible : ViewStates.Gone;

			var image = FindViewById<ImageView> (Resource.Id.module_item_image);
			string path = ItemImagePath (item);
			var bitmap = string.IsNullOrEmpty (path) ? null : BitmapFactory.DecodeFile (path);
			image.SetImageBitmap (bitmap);
			image.Visibility = bitmap != null ? ViewStates.Visible : ViewStates.Gone;

			FindViewById (Resource.Id.module_items).Visibility = ViewStates.Gone;
			FindViewById (Resource.Id.module_item).Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Rows of the items' titles, with their descriptions when they have one.
		/// </summary>
		private class ItemsAdapter : BaseAdapter<TItem>
		{
			private readonly ModuleItemsView<TItem> _view;

			public ItemsAdapter (ModuleItemsView<TItem> view)
			{
				_view = view;
			}

			public override int Count {
				get { return _view._items.Count; }
			}

			public override TItem this [int position] {
				get { return _view._items [position]; }
			}

			public override long GetItemId (int position)
			{
				return position;
			}

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				var row = convertView ?? _view.LayoutInflater.Inflate (Resource.Layout.module_row, null);
				var item = this [position];
				row.FindViewById<TextView> (Resource.Id.module_row_title).Text = _view.ItemTitle (item) ?? "";
				var description = row.FindViewById<TextView> (Resource.Id.module_row_description);
				description.Text = _view.ItemDescription (item) ?? "";
				description.Visibility = description.Text.Length > 0 ? ViewStates.Visible : ViewStates.Gone;
				return row;
			}
		}
	}
}
