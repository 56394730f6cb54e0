/*
 * Kiosk mode options plus either an explicit image list or, through PostLoad, a gallery module
 * named by the "module" option.
 */
using Cyvetix.Folio.Models;
using System;
using System.Collections.Generic;
using Cyvetix.ContentParsers;

namespace Cyvetix.Folio.Api
{
	public class KioskSettings
	{
		public OptionsList Options = new OptionsList();

		public Module Module { get; private set; }
		public List<KioskImage> Images = new List<KioskImage>();

		/// <summary>
		/// Does anything only when no images were listed and a module name is given; a module that
		/// is missing, not of type "gallery", or without gallery images leaves Module null, the
		/// last two with a warning.
		/// </summary>
		internal void PostLoad(Shell parentShell, Diagnostics diagnostics)
		{
			var kioskModuleName = Options.GetAsString("module", "");
			if ((Images.Count == 0) && !string.IsNullOrWhiteSpace(kioskModuleName))
			{
				var module = parentShell.Modules.Find(kioskModuleName);
				if (module != null)
				{
					if (module.Type != "gallery")
					{
						diagnostics.WriteWarning("Kiosk module '{0}' is not a gellery and will be ignored", kioskModuleName);
						return;
					}

					if (module.GetTypedItems<GalleryImage>().Count == 0)
					{
						diagnostics.WriteWarning("Kiosk module '{0}' does not contain images and will be ignored", kioskModuleName);
						return;
					}

					this.Module = module;
				}
			}
		}
	}
}
