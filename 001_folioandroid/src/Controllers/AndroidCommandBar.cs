using System.Linq;

using Android.App;
using Android.Widget;

using Cymetra;
using Cymetra.And.Controls;
using Cymetra.Interfaces;
using Cymetra.UI;

using Cyvetix.Folio;

namespace folio_android.Controllers
{
	/// <summary>
	/// The command bar: a row of buttons (command_bar) at the foot of the screen on show, added to
	/// it when it has none; a space only separates buttons, so it takes no view.
	/// </summary>
	public class AndroidCommandBar : IToolbar
	{
		public ToolbarButton[] Items { get; private set; } = new ToolbarButton [0];

		public void SetItems (ToolbarButton[] items, bool animate)
		{
			Items = items;
			Threading.InvokeOnMainThread (() => Show (MyApp.CurrentActivity));
		}

		public void ClearItems ()
		{
			SetItems (new ToolbarButton [0], false);
		}

		private void Show (Activity activity)
		{
			if (activity == null) {
				return;
			}
			var bar = activity.FindViewById<LinearLayout> (Resource.Id.command_bar);
			if (bar == null) {
				bar = new LinearLayout (activity) { Id = Resource.Id.command_bar, Orientation = Android.Widget.Orientation.Horizontal };
				activity.FindViewById<FrameLayout> (Android.Resource.Id.Content).AddView (bar);
				bar.SetBackgroundColor (AppManager.Content.Shell.CurrentTheme.CommandBarColor);
			}
			bar.RemoveAllViews ();
			foreach (var item in Items.OfType<CommandBarButton> ()) {
				var button = new Android.Widget.Button (activity) { Id = Android.Views.View.GenerateViewId (), Text = item.Title, Enabled = item.IsEnabled };
				button.Click += (sender, e) => item.PerformClick ();
				bar.AddView (button);
			}
		}
	}
}
