using Android.App;
using Android.Widget;

using Cyvetix.Folio;
using Cyvetix.Folio.Api;

namespace folio_android.Controls
{
	/// <summary>
	/// The home tile of a module: its title; tiles of particular modules extend it with their own
	/// views.
	/// </summary>
	public class GenericModule : LinearLayout
	{
		public GenericModule (Activity activity, Module module) : base (activity)
		{
			Orientation = Orientation.Vertical;

			var title = new TextView (activity) { Id = Resource.Id.home_module_title };
			title.Text = !string.IsNullOrEmpty (module.Title) ? module.Title
				: !string.IsNullOrEmpty (module.MenuTitle) ? module.MenuTitle
				: AppManager.Modules.FindName (module.Type);
			AddView (title);
		}
	}
}
