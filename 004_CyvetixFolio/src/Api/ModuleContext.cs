using System;
using Cymetra;

namespace Cyvetix.Folio.Api
{
	/// <summary>
	/// The module a view controller shows, handed to its commands and to the tags selector.
	/// </summary>
	public class ModuleContext : Disposable
	{
		public Module Module { get; private set; }

		public ModuleViewController ViewController { get; private set; }

		/// <summary>
		/// True when a presentation controller hosts the view.
		/// </summary>
		public bool IsInPresentation
		{
			get { return ViewController != null && ViewController.ParentViewController != null; }
		}

		/// <summary>
		/// Items can be clipped when the content enables presentations.
		/// </summary>
		public bool IsClippingAvailable
		{
			get { return Module != null && AppManager.Content.Shell.PresentationSettings.Enabled; }
		}

		public ModuleContext (Module module, ModuleViewController viewController)
		{
			Module = module;
			ViewController = viewController;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				Module = null;
				ViewController = null;
			}

			base.Dispose (disposing);
		}
	}
}
