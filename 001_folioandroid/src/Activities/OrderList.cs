/*
 * Shows the saved order list so the user can unmark menu items, then saves what is still marked
 * when the user goes back. The saved list is one comma-separated string of menu item uids in app
 * settings. The static helpers at the end of the class are the only code here that reads or writes
 * that setting. OnCreate records the stored string first, then builds an adapter that shows only
 * the saved uids that match items in the menu module. The adapter keeps a second list for the
 * items still marked. OnBackPressed writes that second list back and compares the result with the
 * recorded string to choose the activity result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.IO;

using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Serranos;

using Cymetra;
using Serranos.Models;

namespace folio_android.Activities
{
	[Activity (Label = "Order List Activity", Theme = "@style/Theme.Splash", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class OrderList : BaseActivity, IDialogInterfaceOnCancelListener
	{
		/// <summary>
		/// Taken before any edit, so that OnBackPressed can report Ok only when the stored string
		/// actually changed.
		/// </summary>
		private String sOriginalOrderListItems = "";

		protected override void OnCreate (Bundle bundle)
		{
			OnCreate (bundle, Resource.Layout.menu_order_list, "Order List", Resource.Drawable.ic_menu, false);

			// This must be read before anything on this screen writes the setting, or the
			// comparison in OnBackPressed would see no change.
			sOriginalOrderListItems = GetOrderListItemsAsString();

			var btn_back = FindViewById (Resource.Id.order_list_back);
			btn_back.Click += (o, s) => {
				OnBackPressed();
			};

			List<string> aItems = GetOrderListItemsAsList();
			// With nothing saved, no adapter is created and OnCreate returns early, so
			// OnBackPressed finds a null adapter and clears the setting instead.
			if (aItems.Count == 0) {
				var alert = new AlertDialog.Builder (this);
				alert.SetTitle (Android.Resource.String.DialogAlertTitle);
				alert.SetIcon (Android.Resource.Drawable.IcDialogAlert);
				alert.SetMessage ("You have no items in the order list! You may add some from the available Menu items.");
				alert.SetPositiveButton ("OK", delegate {
					SetResult (Android.App.Result.Canceled);
            		Finish();
				});
				// Dismissing the alert without pressing OK goes to OnCancel, which finishes the
				// activity the same way the OK button does.
				alert.SetOnCancelListener (this);
				alert.Show ();

				return;
			}

			// Clear All button
			var btn_clear_all = FindViewById<Button> (Resource.Id.order_list_clear_all);
			// This only empties the adapter's marked list. The rows stay visible with white stars,
			// and nothing is saved until back is pressed.
			btn_clear_all.Click += (sender, e) => {
				var lv = FindViewById<ListView>(Resource.Id.order_list);
				OrderListAdapter olAdapter = (OrderListAdapter)lv.Adapter;
				olAdapter.ClearAllItems();
			};

			var pm = this.PackageManager;
			// The contact button is shown only when the device has telephony and the current
			// location has a non-empty phone number; otherwise it is hidden.
			if (pm.HasSystemFeature (Android.Content.PM.PackageManager.FeatureTelephony)) {
				if (!string.IsNullOrEmpty (Globals.Locations.Current.Info.Contact.Phone)) {
					FindViewById<Button> (Resource.Id.order_list_contact).Visibility = ViewStates.Visible;
					FindViewById<Button>(Resource.Id.order_list_contact).Click +=
						delegate {
							RunOnUiThread (() => {
								var cellPhone = Globals.Locations.Current.Info.Contact.Phone;
								MessageBox.Confirm (
									AppManager.Config.Options.GetAsString ("app-name", ""),
									"Would you like to call " + Globals.Locations.Current.Info.Contact.Phone + "?",
									(ok) => {
										if (ok) {
											// ActionDial opens the dialer with the number filled
											// in; the user still has to place the call.
											StartActivity (new Intent (Intent.ActionDial, Android.Net.Uri.Parse ("tel:" + Globals.Locations.Current.Info.Contact.Phone)));
										}
									});
							});
						};
				} else {
					FindViewById<Button> (Resource.Id.order_list_contact).Visibility = ViewStates.Gone;
				}
			} else {
				FindViewById<Button> (Resource.Id.order_list_contact).Visibility = ViewStates.Gone;
			}

			var adapter = new OrderListAdapter (this, aItems);
			FindViewById<ListView> (Resource.Id.order_list).Adapter = adapter;

			Serranos.Logging.LogAction(LoggingActionEnum.OpenOrderItems, "");
		}

		/// <summary>
		/// Called when the empty-list alert is cancelled; ends the activity with Canceled just like
		/// its OK button.
		/// </summary>
		public void OnCancel(IDialogInterface di) {
			SetResult (Android.App.Result.Canceled);
			Finish ();
		}

		/// <summary>
		/// Saves the marked uids first, then compares the stored string. For example, if "a,b,c"
		/// was stored and the user pressed Clear All, "" is saved, the strings differ, and the
		/// result is Ok.
		/// </summary>
		public override void OnBackPressed() {
			var olAdapter = (OrderListAdapter)FindViewById<ListView>(Resource.Id.order_list).Adapter;
			if (olAdapter != null) {
				SetOrderListItemsFromList(olAdapter.KeptIds);
			} else {
				ClearOrderListItems();
			}

			// Let the caller know that the order list has been updated
			if (!sOriginalOrderListItems.Equals(GetOrderListItemsAsString())) {
				SetResult(Android.App.Result.Ok);
			} else {
				SetResult(Android.App.Result.Canceled);
			}

			base.OnBackPressed();
		}

		#region OrderListAdapter
		/// <summary>
		/// Ids are the rows shown; keptIds are the uids that OnBackPressed saves. Both are lists of
		/// menu item uids.
		/// </summary>
		private class OrderListAdapter : BaseAdapter<string> {
			private Activity m_context;
			private List<string> Ids = new List<string> ();
			private List<string> keptIds = new List<string> ();

			private List<MenuListing> m_menuItems = new List<MenuListing>();

			public OrderListAdapter(Activity context, List<string> ItemIds) {
				m_context = context;

				Ids = ItemIds;
				// The marked list is copied before filtering, so stored uids with no matching menu
				// item stay in it and are saved again unless Clear All is used.
				keptIds = new List<string>(Ids);

				Module module = GetMenuModule();
				List<Serranos.Models.Menu> menus = module.GetTypedItems<Serranos.Models.Menu> ();
				if (menus == null || menus.Count == 0) {
					Ids = new List<string> ();
				} else {
					// Flattens every item of every group of every menu into one list used for
					// lookups by uid.
					m_menuItems = menus.SelectMany (i => i.Groups.SelectMany (j => j.Items)).ToList ();
					// Keeps the saved order. For example, saved ["x","y"] where only y is a menu
					// item gives rows ["y"].
					Ids = Ids.Where (id => m_menuItems.Any (m => m.Uid.Equals (id))).ToList ();
				}
			}

			public void ClearAllItems() {
				keptIds.Clear();

				NotifyDataSetChanged ();
			}

			/// <summary>
			/// The row position serves as the row id.
			/// </summary>
			public override long GetItemId(int position) {
				return position;
			}

			public override string this [int position] {
				get { return Ids [position]; }
			}

			public override int Count {
				get { return Ids.Count; }
			}

			/// <summary>
			/// Builds one row by looking up the menu item for Ids[position]. It switches the shared
			/// menu_listing layout into its order-list form, with the second layout and the keep
			/// star visible.
			/// </summary>
			public override View GetView(int position, View convertView, ViewGroup parent) {
				View view = convertView;
				if (view == null) {
					view = m_context.LayoutInflater.Inflate(Resource.Layout.menu_listing, null);
				}

				// Ids holds only saved ids that match a menu item.
				var mi = m_menuItems.Where(m => m.Uid.Equals(Ids[position])).FirstOrDefault();

				view.SetBackgroundColor ((Color)Cyvetix.Folio.Resources.ColorMenuBackground);

				view.FindViewById (Resource.Id.menu_listing_descrip_layout).Visibility = ViewStates.Gone;
				view.FindViewById (Resource.Id.menu_layout).Visibility = ViewStates.Gone;
				view.FindViewById (Resource.Id.menu_layout_2).Visibility = ViewStates.Visible;
				view.FindViewById (Resource.Id.menu_listing_keep_layout).Visibility = ViewStates.Visible;

				view.FindViewById<TextView> (Resource.Id.menu_listing_name).SetTextColor((Color)Cyvetix.Folio.Resources.ColorMenuTitle);
				view.FindViewById<TextView>(Resource.Id.menu_listing_name).Selected = true;
				view.FindViewById<TextView> (Resource.Id.menu_listing_descrip).SetTextColor ((Color)Cyvetix.Folio.Resources.ColorMenuDescription);
				view.FindViewById<TextView> (Resource.Id.menu_item_price).SetTextColor ((Color)Cyvetix.Folio.Resources.ColorMenuPrice);

				view.FindViewById<TextView>(Resource.Id.menu_listing_name).Text = mi.Name;
				// Turns "<br>" and "<br />" into line breaks, then strips any other tag. For
				// example, "A<br>B<i>c</i>" becomes "A\r\nBc".
				var description = Regex.Replace(mi.Description, "<br>", "\r\n");
				description = Regex.Replace(description, "<br />", "\r\n");
				description = Regex.Replace(description, "<.*?>", String.Empty);
				view.FindViewById<TextView> (Resource.Id.menu_listing_descrip).Text = description;
				view.FindViewById<TextView> (Resource.Id.menu_listing_descrip).Visibility = ViewStates.Visible;

				if (String.IsNullOrEmpty(mi.Price)) {
					view.FindViewById(Resource.Id.menu_item_price).Visibility = ViewStates.Gone;
				} else {
					view.FindViewById<TextView>(Resource.Id.menu_item_price).SetTextColor((Color)Cyvetix.Folio.Resources.ColorMenuPrice);
					view.FindViewById<TextView>(Resource.Id.menu_item_price).Text = mi.PriceForDisplay;
					view.FindViewById(Resource.Id.menu_item_price).Visibility = ViewStates.Visible;
				}

				// A marked row shows a gold star and has the tag "uid;1"; an unmarked row shows a
				// white star and has the bare uid as its tag.
				string sThisTag = mi.Uid;
				string sTemp = keptIds.Where(p => p == sThisTag).FirstOrDefault ();
				if (!string.IsNullOrEmpty (sTemp)) {
					view.FindViewById<ImageView> (Resource.Id.menu_listing_keep).SetImageResource (Resource.Drawable.star_gold);
					view.FindViewById<ImageView> (Resource.Id.menu_listing_keep).Tag = sThisTag + ";1";
				} else {
					view.FindViewById<ImageView> (Resource.Id.menu_listing_keep).SetImageResource (Resource.Drawable.star_white);
					view.FindViewById<ImageView> (Resource.Id.menu_listing_keep).Tag = sThisTag;
				}

				var img = mi.FindImage (ImageUrlType.Image);
				if (img != null) {
					if (!img.Url.ToLower().StartsWith("http://")) {
						view.FindViewById(Resource.Id.menu_listing_image).Visibility = ViewStates.Visible;
						File f = new File(Globals.ContentPath, img.Url);

						var fileName = f.AbsolutePath.Replace ("\\", "/");

						BitmapFactory.Options options = new BitmapFactory.Options();
						// This first decode reads only the image dimensions into options, so the
						// sample size can be chosen without loading the pixels.
						options.InJustDecodeBounds = true;
						BitmapFactory.DecodeFile(fileName, options);

						// Integer division plus one keeps the sample size at 1 or more. For
						// example, a width of 2000 on a 720 screen gives 2000/720 + 1 = 3.
						int nInScale = (options.OutWidth / ((MyApp)m_context.Application).ScreenWidth) + 1;
						options = new BitmapFactory.Options();
						options.InSampleSize = nInScale;
						var b = BitmapFactory.DecodeFile(fileName, options);
						if (b != null) {
							double nWidth = b.Width;
							double nHeight = b.Height;
							// Shrinks both sides by 20% until neither is above 120, keeping the
							// aspect ratio. For example, 400x300 goes through 320x240, 256x192,
							// 204.8x153.6, 163.84x122.88 and 131.07x98.3, and ends at 104x78 after
							// truncation.
							while (nWidth > 120 || nHeight > 120) {
								nWidth = nWidth * 0.8;
								nHeight = nHeight * 0.8;
							}
							var b2 = Bitmap.CreateScaledBitmap(b, (int)nWidth, (int)nHeight, false);
							// The larger decoded bitmap is recycled once the scaled copy exists.
							b.Recycle();
							b = null;
							view.FindViewById<ImageView>(Resource.Id.menu_listing_image).SetImageBitmap (b2);
							b2.Dispose ();
						}
					} else {
						view.FindViewById(Resource.Id.menu_listing_image).Visibility = ViewStates.Gone;
					}
				} else {
					view.FindViewById(Resource.Id.menu_listing_image).Visibility = ViewStates.Gone;
				}

				return view;
			}

			/// <summary>
			/// Returns the live list itself, which OnBackPressed passes straight to the serializer.
			/// </summary>
			public List<string> KeptIds {
				get { return keptIds; }
			}

			public List<string> AllIds {
				get { return Ids; }
			}

			/// <summary>
			/// Returns the first module of type "va-menu", searching sections in order, or null
			/// when there is none.
			/// </summary>
			private Module GetMenuModule() {
				List<Section> sections = Cyvetix.Folio.AppManager.Content.Shell.Sections.ToList ();
				foreach (Section s in sections) {
					foreach (Module m in s.Modules) {
						if (m.Type.Equals ("va-menu")) {
							return m;
						}
					}
				}

				return null;
			}
		}
		#endregion

		#region OrderList (serializer) methods
		/// <summary>
		/// The app setting that keeps the saved menu item uids, in order, separated by commas.
		/// </summary>
		public const string OrderListItemsKey = "OrderListItems";

		/// <summary>
		/// Returns an empty string when nothing has been saved.
		/// </summary>
		public static string GetOrderListItemsAsString() {
			return Settings.GetString (OrderListItemsKey, "");
		}

		public static List<string> GetOrderListItemsAsList() {
			// Empty entries are dropped, so "" gives an empty list and "a,,b" gives [a, b].
			var items = new List<string>(GetOrderListItemsAsString ().Split (new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			return items;
		}

		public static void SetOrderListItemsFromList(List<string> items) {
			// Joins with commas, so an empty list stores "".
			SetOrderListItemsFromString (String.Join (",", items));
		}

		public static void SetOrderListItemsFromString(string items) {
			Settings.SetString (OrderListItemsKey, items);
		}

		public static void ClearOrderListItems() {
			SetOrderListItemsFromString ("");
		}
		#endregion
	}
}
