using System;
using System.Linq;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using Cymetra;
using Cymetra.Assets;
using Cymetra.UI;
using Cymetra.Viewer;

using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace folio_android.Modules
{
	/// <summary>
	/// The pages of a module item (a gallery's images, a document's pages, an issue), one at a
	/// time with next and previous; the page's hotspots are buttons that run their asset with
	/// the viewer as the page provider. The command bar holds the pages' clip button.
	/// </summary>
	[Activity]
	public class PageViewer : Activity, IAssetPageProvider
	{
		private static PageViewer _opening;

		private Issue _pages;
		private int _index;
		private Action<int> _pageShown;
		private bool _clipping;

		/// <summary>
		/// Shows the pages from the index; pageShown (may be null) gets each page's index as it
		/// shows.
		/// </summary>
		public static void Open (ModuleViewController from, Issue pages, int index, Action<int> pageShown)
		{
			_opening = new PageViewer { _pages = pages, _index = index, _pageShown = pageShown, _clipping = from.Context.IsClippingAvailable };
			from.StartActivity (new Android.Content.Intent (from, typeof (PageViewer)));
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.page_view);

			var opening = _opening;
			_opening = null;
			_pages = opening._pages;
			_pageShown = opening._pageShown;
			_clipping = opening._clipping;
			Title = _pages.Collection.Title;
			FindViewById<TextView> (Resource.Id.page_title).Text = _pages.Collection.Title;
			FindViewById (Resource.Id.page_previous).Click += (sender, e) => ShowPage (_index - 1);
			FindViewById (Resource.Id.page_next).Click += (sender, e) => ShowPage (_index + 1);
			ShowPage (opening._index);
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			var commands = _clipping && _pages.PinItemContext != null
				? new[] { AppManager.Presentations.CreateClipButton (_pages.PinItemContext) }
				: new ToolbarButton [0];
			AppManager.UI.CommandBar.SetItems (commands, false);
			SessionManager.SetPinItemContext (_pages.PinItemContext);
		}

		protected override void OnDestroy ()
		{
			SessionManager.SetPinItemContext (null);
			base.OnDestroy ();
		}

		private void ShowPage (int index)
		{
			var pages = _pages.Collection.Pages;
			_index = Math.Max (0, Math.Min (index, pages.Count - 1));
			_pages.SelectedIndex = _index;
			if (_pageShown != null) {
				_pageShown (_index);
			}
			var page = pages [_index];

			FindViewById<TextView> (Resource.Id.page_number).Text = string.Format (Resources.GetString (Resource.String.page_number), _index + 1, pages.Count);
			FindViewById<ImageView> (Resource.Id.page_image).SetImageBitmap (BitmapFactory.DecodeFile (page.GetImagePath (PageImageType.PageSource)));
			FindViewById (Resource.Id.page_previous).Enabled = _index > 0;
			FindViewById (Resource.Id.page_next).Enabled = _index < pages.Count - 1;

			var hotspots = FindViewById<LinearLayout> (Resource.Id.page_hotspots);
			hotspots.RemoveAllViews ();
			foreach (var asset in page.Assets) {
				var button = new Android.Widget.Button (this) { Id = View.GenerateViewId (), Text = asset.Title };
				button.Click += (sender, e) => HandleHotspot (button, asset);
				hotspots.AddView (button);
			}
		}

		// The asset's verb (chosen from a menu when it has several) runs on the page on show.
		private void HandleHotspot (View button, Asset asset)
		{
			var manager = new AssetManager ();
			manager.HandleAssetClick (button, asset, asset.Content.Frame, PopoverArrowDirection.Any, res => {
				if (res != null && res.Verb != null) {
					manager.HandleAssetVerb (this, res.Asset, res.Verb, result => AssetActions.ShowResults (AppManager.UI.StatusPopup, result, res.Verb.Title));
				}
			});
		}

		#region IAssetPageProvider

		public object Element {
			get { return this; }
		}

		/// <summary>
		/// Shows the page of that id; an unknown id leaves the page as it is.
		/// </summary>
		public void JumpToPage (string pageId)
		{
			int index = _pages.Collection.Pages.FindIndex (p => p.Id == pageId);
			if (index >= 0) {
				ShowPage (index);
			}
		}

		public IAssetPage CurrentPage {
			get { return new ShownPage (_pages.Collection.Pages [_index]); }
		}

		#endregion

		/// <summary>
		/// The page on show: its image file, at the image's own size (frames are in its pixels).
		/// </summary>
		private class ShownPage : IAssetPage
		{
			private readonly Page _page;

			public ShownPage (Page page)
			{
				_page = page;
			}

			public string Id {
				get { return _page.Id; }
			}

			public string ContentPath {
				get { return _page.Collection.Path; }
			}

			public string ContentFile {
				get { return _page.GetImagePath (PageImageType.PageSource); }
			}

			public PageContentType ContentType {
				get { return _page.Type; }
			}

			public Size ContentSize {
				get {
					var image = Image.FromFile (ContentFile);
					return image == null ? Size.Empty : image.Size;
				}
			}

			public float ViewPortScale {
				get { return 1f; }
			}
		}
	}
}
