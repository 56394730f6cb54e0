/*
 * Builds one Theme per theme child of root from that element's options. The options are mapped
 * onto the main, full and section backgrounds, the overlay, the accent and button colours, and the
 * command bar. The full and section variants fall back to the main background's colour, alpha and
 * image paths, and the command bar colour falls back to the accent, so the order of assignments
 * matters. Image values are resolved against the package path. Instead of a success flag, it
 * returns a list: an exception ends parsing, is logged with the id of the theme being read, and
 * the themes finished so far are returned.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System;

using Cymetra.UI;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;



namespace Cyvetix.Folio.Parsers
{
	public class ThemeParser : ParserBase
	{
		public List<Theme> LoadThemesFromXml(XElement root, string packageId, string packagePath)
		{
			var result = new List<Theme>();
			var themeId = "";
			
			try
			{
				foreach(var themeEl in TryParseItems(root, "theme"))
				{
					var theme = new Theme();
					// Captured before parsing so the warning below can name the theme that failed.
					themeId = LoadAttribute(themeEl, "id");
					
					LoadOptions(themeEl, ref theme.Options);
					
					// The fallbacks are whatever a new Theme holds, so absent options keep those
					// defaults.
					theme.Background.Color = theme.Options.GetAsColor("background-color", theme.Background.Color);
					theme.Background.Alpha = theme.Options.GetAsFloat("background-alpha", theme.Background.Alpha);
					
					// The fallback is the main background after the two lines above, so a theme
					// setting only background-color gets that colour on its full and section
					// backgrounds too.
					theme.BackgroundFull.Color = theme.Options.GetAsColor("background-full-color", theme.Background.Color);
					theme.BackgroundFull.Alpha = theme.Options.GetAsFloat("background-full-alpha", theme.Background.Alpha);
					
					theme.BackgroundSection.Color = theme.Options.GetAsColor("background-section-color", theme.Background.Color);
					theme.BackgroundSection.Alpha = theme.Options.GetAsFloat("background-section-alpha", theme.Background.Alpha);
					
					theme.Overlay.Alpha = theme.Options.GetAsFloat("background-overlay-alpha", theme.Overlay.Alpha);
					
					// "floating" in any case selects Floating; every other value, including none,
					// gives Normal.
					theme.BackgroundStyle = theme.Options.GetAsString("background-style", "").ToLower() == "floating" ? BackgroundStyle.Floating : BackgroundStyle.Normal;
					theme.TitleVisible = theme.Options.GetAsBool("title-visible", true);

					theme.ColorAccent = theme.Options.GetAsColor("color-accent", theme.ColorAccent);
					theme.ColorButtons = theme.Options.GetAsColor("color-buttons", theme.ColorButtons);

					// Reads ColorAccent after it was set above, so an accent from the XML also
					// colours the command bar unless commandbar-color is given.
					theme.CommandBarColor = theme.Options.GetAsColor("commandbar-color", theme.ColorAccent);
					theme.CommandBarAlpha = theme.Options.GetAsFloat("commandbar-alpha", theme.CommandBarAlpha);

					var backgroundPath = theme.Options.GetAsString("background-image-landscape", "");
					if(!string.IsNullOrEmpty(backgroundPath))
					{
						// A path is stored only when both the option and its resolved value are
						// non-empty; otherwise the existing path stays.
						backgroundPath = MakeFileValue(packagePath, backgroundPath, "", false);
						if(!string.IsNullOrEmpty(backgroundPath))
						{
							theme.Background.ImageLandscapePath = backgroundPath;
						}
					}

					backgroundPath = theme.Options.GetAsString("background-image-portrait", "");
					if(!string.IsNullOrEmpty(backgroundPath))
					{
						backgroundPath = MakeFileValue(packagePath, backgroundPath, "", false);
						if(!string.IsNullOrEmpty(backgroundPath))
						{
							theme.Background.ImagePortraitPath = backgroundPath;
						}
					}
					
					// The main path is copied first and only overwritten by a non-empty resolved
					// override, so this must follow the main background's image handling above.
					theme.BackgroundFull.ImageLandscapePath = theme.Background.ImageLandscapePath;
					backgroundPath = theme.Options.GetAsString("background-full-image-landscape", "");
					if(!string.IsNullOrEmpty(backgroundPath))
					{
						backgroundPath = MakeFileValue(packagePath, backgroundPath, "", false);
						if(!string.IsNullOrEmpty(backgroundPath))
						{
							theme.BackgroundFull.ImageLandscapePath = backgroundPath;
						}
					}

					theme.BackgroundFull.ImagePortraitPath = theme.Background.ImagePortraitPath;
					backgroundPath = theme.Options.GetAsString("background-full-image-portrait", "");
					if(!string.IsNullOrEmpty(backgroundPath))
					{
						backgroundPath = MakeFileValue(packagePath, backgroundPath, "", false);
						if(!string.IsNullOrEmpty(backgroundPath))
						{
							theme.BackgroundFull.ImagePortraitPath = backgroundPath;
						}
					}
					
					theme.BackgroundSection.ImageLandscapePath = theme.Background.ImageLandscapePath;
					backgroundPath = theme.Options.GetAsString("background-section-image-landscape", "");
					if(!string.IsNullOrEmpty(backgroundPath))
					{
						backgroundPath = MakeFileValue(packagePath, backgroundPath, "", false);
						if(!string.IsNullOrEmpty(backgroundPath))
						{
							theme.BackgroundSection.ImageLandscapePath = backgroundPath;
						}
					}

					theme.BackgroundSection.ImagePortraitPath = theme.Background.ImagePortraitPath;
					backgroundPath = theme.Options.GetAsString("background-section-image-portrait", "");
					if(!string.IsNullOrEmpty(backgroundPath))
					{
						backgroundPath = MakeFileValue(packagePath, backgroundPath, "", false);
						if(!string.IsNullOrEmpty(backgroundPath))
						{
							theme.BackgroundSection.ImagePortraitPath = backgroundPath;
						}
					}

					// Overlay images have no inherited fallback; they are set only from their own
					// options.
					var overlayPath = theme.Options.GetAsString("background-overlay-image-landscape", "");
					if(!string.IsNullOrEmpty(overlayPath))
					{
						overlayPath = MakeFileValue(packagePath, overlayPath, "", false);
						if(!string.IsNullOrEmpty(overlayPath))
						{
							theme.Overlay.ImageLandscapePath = overlayPath;
						}
					}
					
					overlayPath = theme.Options.GetAsString("background-overlay-image-portrait", "");
					if(!string.IsNullOrEmpty(overlayPath))
					{
						overlayPath = MakeFileValue(packagePath, overlayPath, "", false);
						if(!string.IsNullOrEmpty(overlayPath))
						{
							theme.Overlay.ImagePortraitPath = overlayPath;
						}
					}

					// Id is read again here, with a different flag than at the start, and this
					// value becomes the theme's Id.
					theme.Id = LoadAttribute(themeEl, "id", true, "");
					theme.Description = LoadAttribute(themeEl, "title", true, "");
					theme.ModuleId = "";
					// Themes carry the package id but blank module id and type.
					theme.PackageId = packageId;
					theme.ModuleType = "";
					result.Add(theme);
				}
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("Theme '{0}' threw exception '{1}'", themeId, ex.Message);
			}
			
			return result;
		}
	}
}
