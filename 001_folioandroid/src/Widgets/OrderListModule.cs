/*
 * A home-screen panel that summarises the saved order list. It reads the stored uids through
 * OrderList's static helper and shows either an empty placeholder or a short list. The list has at
 * most seven rows: when there are more items, it keeps six and adds a "More Items..." marker. Its
 * adapter turns uids into "name~price" strings in menu order. Both a row tap and OnClick pass a
 * click on to the view three levels up. RefreshDisplay rebuilds the panel from the current
 * setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;

using folio_android.Controls;

using Java.Lang;

using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Serranos;
using Serranos.Models;

using Cymetra;

namespace folio_android.Widgets
{
	class OrderListModule : GenericModule {
		private Activity m_activity = null;

		private RelativeLayout m_rl;

		public OrderListModule(Activity activity, Module module) : base (activity, module) {
			Init (activity);
		}

		void Init(Activity activity) {
			m_activity = activity;
			List<string> ol = folio_android.Activities.OrderList.GetOrderListItemsAsList();

			m_rl = (RelativeLayout)activity.LayoutInflater.Inflate(Resource.Layout.home_order_list, null);
			var view = m_rl;

			if (ol.Count == 0) {
				view.FindViewById(Resource.Id.home_order_list_empty).Visibility = ViewStates.Visible;
				view.FindViewById(Resource.Id.home_order_list).Visibility = ViewStates.Gone;
			} else {
				view.FindViewById (Resource.Id.home_order_list_empty).Visibility = ViewStates.Gone;
				view.FindViewById (Resource.Id.home_order_list).Visibility = ViewStates.Visible;

				// More than seven items become the first six plus the marker. For example, nine
				// items show six rows and "More Items...", while exactly seven are all shown.
				if (ol.Count > 7) {
					var temp = new List<string> ();
					for (var i = 0; i < 6; i++) {
						temp.Add (ol[i]);
					}
					temp.Add ("More Items...");
					ol = temp;
				}
				view.FindViewById<ListView> (Resource.Id.home_order_list).Adapter = new OrderListModuleAdapter (activity, ol);
				// A tap on any row clicks the view three parents above this module rather than
				// acting on the item itself.
				view.FindViewById<ListView> (Resource.Id.home_order_list).ItemClick += (o, o2) => {
					var parentLayout = (View)this.Parent;
					parentLayout = (View)parentLayout.Parent;
					((View)parentLayout.Parent).PerformClick();
				};
			}

			// Add the view to our layout
			this.AddView (view);
		}

		/// <summary>
		/// Removes the inflated layout and runs Init again, so the panel shows whatever the setting
		/// holds now.
		/// </summary>
		public void RefreshDisplay() {
			this.RemoveView(m_rl);
			Init (m_activity);
		}

		public void OnClick(View view) {
			var parentLayout = (View)this.Parent;
			parentLayout = (View)parentLayout.Parent;
			((View)parentLayout.Parent).PerformClick();
		}

		private Module GetMenuModule() {
			List<Section> sections = AppManager.Content.Shell.Sections.ToList ();
			foreach (Section s in sections) {
				foreach (Module m in s.Modules) {
					if (m.Type.Equals ("va-menu")) {
						return m;
					}
				}
			}

			return null;
		}

		public class OrderListModuleAdapter : BaseAdapter<string> {
			private Activity m_context;
			private List<string> m_items = new List<string> ();

			/// <summary>
			/// Rows follow menu order, not saved order, and a uid that appears under several groups
			/// adds a row for each. The marker is appended last if it was passed in.
			/// </summary>
			public OrderListModuleAdapter(Activity context, List<string> items) {
				m_context = context;

				Module module = GetMenuModule();
				List<Serranos.Models.Menu> menus = module.GetTypedItems<Serranos.Models.Menu> ();
				foreach (Serranos.Models.Menu m in menus) {
					foreach (var mg in m.Groups) {
						foreach (var mi in mg.Items) {
							if (items.IndexOf(mi.Uid) != -1) {
								// Name and price are packed into one string with '~'; GetView
								// splits them apart and shows only the name.
								m_items.Add (mi.Name + "~" + mi.PriceForDisplay);
							}
						}
					}
				}

				if (items.IndexOf ("More Items...") != -1) {
					m_items.Add ("More Items...");
				}
			}

			public override long GetItemId(int position) {
				return position;
			}

			public override string this [int position] {
				get { return m_items [position]; }
			}

			public override int Count {
				get { return m_items.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent) {
				View view = convertView;
				if (view == null) {
					view = m_context.LayoutInflater.Inflate(Resource.Layout.home_order_list_item, null);
				}

				string[] s = m_items[position].Split ('~');
				view.FindViewById<TextView> (Resource.Id.home_order_list_item_name).Text = s[0];
				// The marker row is redrawn in bold.
				if (s [0].Equals ("More Items...")) {
					view.FindViewById<TextView> (Resource.Id.home_order_list_item_name).TextFormatted = Html.FromHtml("<b>More Items...</b>");
				}

				return view;
			}

			/// <summary>
			/// Same lookup as the module's own: the first "va-menu" module across sections, or
			/// null.
			/// </summary>
			private Module GetMenuModule() {
				List<Section> sections = AppManager.Content.Shell.Sections.ToList ();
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
	}
}
