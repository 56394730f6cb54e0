/*
 * Loads kiosk options and images from root into KioskSettings. Three image-valued options are read
 * as strings when present and stored back as file values, after MakeFileValue resolves them
 * against the package path. Each image child of the images element gets its full attribute
 * resolved the same way and then takes its own options. The method returns true for a null root or
 * on success, and false after a caught, logged exception.
 */
using System.Xml.Linq;
using System;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers
{
	public class KioskSettingsParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, ref KioskSettings settings)
		{
			try
			{
				if(root != null)
				{
					LoadOptions(root, ref settings.Options);
					
					if(settings.Options.Has("background-image-landscape"))
					{
						var bg = settings.Options.GetAsString("background-image-landscape");
						settings.Options.SetAsFile("background-image-landscape", MakeFileValue(packagePath, bg));
					}
					
					if(settings.Options.Has("overlay-image-landscape"))
					{
						var ol = settings.Options.GetAsString("overlay-image-landscape");
						settings.Options.SetAsFile("overlay-image-landscape", MakeFileValue(packagePath, ol));
					}

					if(settings.Options.Has("logo-image"))
					{
						var o = settings.Options.GetAsString("logo-image");
						settings.Options.SetAsFile("logo-image", MakeFileValue(packagePath, o));
					}
					
					var imageEls = TryParseItems(root.Element("images"), "image");
					foreach(var imageEl in imageEls)
					{
						var image = new KioskImage();
						
						image.FullPath = LoadAttribute(imageEl, "full", false, "");
						// The raw attribute is read first and then replaced by its
						// package-resolved form.
						image.FullPath = MakeFileValue(packagePath, image.FullPath);
						
						LoadOptions(imageEl, ref image.Options);
						
						settings.Images.Add(image);
					}
				}
				
				return true;
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("KioskSettings threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
