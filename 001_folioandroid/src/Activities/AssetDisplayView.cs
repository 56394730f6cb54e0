using System;
using System.Collections.Generic;
using System.IO;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using Cymetra.UI;

using Image = Cymetra.UI.Image;

namespace folio_android.Activities
{
	/// <summary>
	/// The app's display view for an asset's popup (AssetManager.DisplayViewType): the asset's
	/// title, its address (a web page, a file) and its content as images: a picture, a PDF's
	/// pages, or the region of a page that comes as base64 PNG data.
	/// </summary>
	[Activity]
	public class AssetDisplayView : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.asset_display);

			var popup = Popup.Current;
			string config = popup.Params ["config"] ?? "";
			Title = popup.Params ["title"];
			FindViewById<TextView> (Resource.Id.display_title).Text = Title;

			var images = new List<Image> ();
			var address = FindViewById<TextView> (Resource.Id.display_address);
			if (popup.Params ["type"] == "region") {
				address.Visibility = ViewStates.Gone;
				images.Add (Image.FromByteArray (Convert.FromBase64String (config)));
			} else {
				address.Text = config;
				string file = LocalFile (config);
				if (file != null && file.EndsWith (".pdf", StringComparison.OrdinalIgnoreCase)) {
					using (var pdf = Cymetra.Services.Pdf.Document.FromFile (file)) {
						for (int page = 1; pdf != null && page <= pdf.PageCount; page++) {
							images.Add (pdf.GetPage (page).AsImage (Cymetra.Device.Bounds.Width));
						}
					}
				} else if (file != null) {
					images.Add (Image.FromFile (file));
				}
			}

			var pages = FindViewById<LinearLayout> (Resource.Id.display_pages);
			foreach (var image in images) {
				if (image == null) {
					continue;
				}
				byte[] data = image.ToByteArray ();
				var view = new ImageView (this);
				view.SetImageBitmap (BitmapFactory.DecodeByteArray (data, 0, data.Length));
				pages.AddView (view);
			}
		}

		// The file that a file:// address or a path names, or null for a web address or no file.
		private static string LocalFile (string address)
		{
			Uri uri;
			if (Uri.TryCreate (address, UriKind.Absolute, out uri) && uri.IsFile) {
				address = uri.LocalPath;
			}
			return File.Exists (address) ? address : null;
		}
	}
}
