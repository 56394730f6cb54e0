/*
 * Fallback module screen used when a module type supplies no view controller; every item hook does
 * nothing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Cyvetix.Folio.Api
{
	public class GenericModuleViewController : ModuleViewController
	{
		public GenericModuleViewController()
		{
		}

		/// <summary>
		/// Selects the first item; "no content" becomes the default menu title that SetLaunch
		/// passes on in the intent.
		/// </summary>
		public GenericModuleViewController(Module module) : base(module, "no content")
		{
			module.CurrentIndex = 0;
		}

		public override void OnLoadItems()
		{

		}

		public override void OnUnloadItems()
		{

		}

		public override void OnUpdateTitle()
		{

		}

		public override void OnPushItem(object navContext, int itemIndex, bool animate)
		{

		}
	}
}
