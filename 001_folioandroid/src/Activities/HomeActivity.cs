using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Cyvetix.Folio;
using Cyvetix.Folio.Api;

using folio_android.Controllers;
using folio_android.Controls;
using folio_android.Widgets;

namespace folio_android.Activities
{
	/// <summary>
	/// The home screen: the loaded shell's title and its sections, each followed by its modules
	/// as tiles; a tile opens its module's view.
	/// </summary>
	[Activity (Label = "@string/app_name", Theme = "@style/Theme.Splash")]
	public class HomeActivity : Activity
	{
		private const int OrderListRequest = 1;

		// The order list tile last made, refreshed when the order list returns a change.
		private OrderListModule m_orderListTile;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.home);
			ShowShell ();

			var list = FindViewById<ListView> (Resource.Id.home_sections);
			list.ItemClick += (sender, e) => {
				var adapter = (HomeAdapter) list.Adapter;
				var module = adapter [e.Position];
				if (module != null) {
					OpenModule (module, adapter.SectionAt (e.Position));
				}
			};

			FindViewById (Resource.Id.home_user).Click += (sender, e) => {
				AppManager.Users.EditUser (null, (saved) => ShowUser ());
			};
			AppManager.Packages.UpdatesChanged += HandleUpdatesChanged;
			AppManager.Events.PackagesChanged += HandlePackagesChanged;
		}

		protected override void OnDestroy ()
		{
			AppManager.Packages.UpdatesChanged -= HandleUpdatesChanged;
			AppManager.Events.PackagesChanged -= HandlePackagesChanged;
			base.OnDestroy ();
		}

		// The shell's title, theme and sections; drawn again once the content has reloaded.
		private void ShowShell ()
		{
			var shell = AppManager.Content.Shell;
			FindViewById<TextView> (Resource.Id.home_title).Text = string.IsNullOrEmpty (shell.Title) ? shell.Name : shell.Title;
			FindViewById<TextView> (Resource.Id.home_subtitle).Text = shell.SubTitle;
			AndroidShellController.ApplyTheme (this, shell.CurrentTheme);

			var help = AppManager.Help.GetHelpSection ();
			var adapter = new HomeAdapter (this, help == null ? shell.Sections : shell.Sections.Concat (new[] { help }));
			FindViewById<ListView> (Resource.Id.home_sections).Adapter = adapter;
			FindViewById (Resource.Id.home_empty).Visibility = adapter.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
		}

		// The content reloads on the same event before this runs (ContentManager subscribes first).
		private void HandlePackagesChanged (object sender, EventArgs e)
		{
			RunOnUiThread (ShowShell);
		}

		/// <summary>
		/// The timed update check found new content while the app runs: the user may install it now.
		/// </summary>
		private void HandleUpdatesChanged (object sender, EventArgs e)
		{
			if (AppManager.Packages.UpdatesAvailable == 0) {
				return;
			}
			RunOnUiThread (() => Cymetra.MessageBox.Confirm (Resources.GetString (Resource.String.updates_title), Resources.GetString (Resource.String.updates_message), yes => {
				if (yes) {
					var popup = AppManager.UI.GetNewProgressPopup ();
					popup.TitleText = Resources.GetString (Resource.String.start_installing);
					popup.ShowWhileExecuting (() => AppManager.Packages.UpdateAll (), true);
				}
			}));
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			ShowUser ();
		}

		/// <summary>
		/// Starts the module's view: its type's own view controller, or the generic one, with the
		/// module's section as its section controller; a menu module starts the order list for a
		/// result.
		/// </summary>
		public void OpenModule (Module module, Section section)
		{
			if (module.Type == "va-menu") {
				StartActivityForResult (new Intent (this, typeof (OrderList)), OrderListRequest);
				return;
			}
			ModuleViewController.CreateFromModule (new SectionContext (this, section), module).PushActivity ();
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			if (requestCode == OrderListRequest && resultCode == Result.Ok && m_orderListTile != null) {
				m_orderListTile.RefreshDisplay ();
			}
		}

		// The user summary tile, while the user controller has it enabled.
		private void ShowUser ()
		{
			var user = FindViewById<TextView> (Resource.Id.home_user);
			user.Visibility = AndroidUserController.SummaryTileEnabled ? ViewStates.Visible : ViewStates.Gone;
			if (AndroidUserController.SummaryTileEnabled) {
				user.Text = AppManager.Users.CurrentUser.FullName.Trim ();
			}
		}

		#region HomeAdapter
		/// <summary>
		/// One row per section (its title) followed by a row per module of that section (its
		/// tile); the item of a section row is null.
		/// </summary>
		private class HomeAdapter : BaseAdapter<Module>
		{
			private HomeActivity m_context;
			private List<Section> m_sections = new List<Section> ();
			private List<Module> m_modules = new List<Module> ();

			public HomeAdapter (HomeActivity context, IEnumerable<Section> sections)
			{
				m_context = context;
				foreach (var section in sections) {
					m_sections.Add (section);
					m_modules.Add (null);
					foreach (var module in section.Modules) {
						m_sections.Add (section);
						m_modules.Add (module);
					}
				}
			}

			public override long GetItemId (int position)
			{
				return position;
			}

			public override Module this [int position] {
				get { return m_modules [position]; }
			}

			public Section SectionAt (int position)
			{
				return m_sections [position];
			}

			public override int Count {
				get { return m_modules.Count; }
			}

			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				var module = m_modules [position];
				if (module == null) {
					var header = m_context.LayoutInflater.Inflate (Resource.Layout.home_section, null);
					header.FindViewById<TextView> (Resource.Id.home_section_title).Text = m_sections [position].Title;
					return header;
				}

				var tile = m_context.LayoutInflater.Inflate (Resource.Layout.home_module, null);
				GenericModule content;
				if (module.Type == "va-menu") {
					content = m_context.m_orderListTile = new OrderListModule (m_context, module);
				} else {
					content = new GenericModule (m_context, module);
				}
				tile.FindViewById<FrameLayout> (Resource.Id.home_module_content).AddView (content);
				tile.Click += (sender, e) => m_context.OpenModule (module, m_sections [position]);
				return tile;
			}
		}
		#endregion
	}
}
