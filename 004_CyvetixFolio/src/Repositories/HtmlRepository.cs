/*
 * Creates an HtmlPage for each "page" node under a module's "pages" element, resolving the html
 * file, the root folder and an optional thumbnail against the module folder. The resolved html
 * path doubles as the item's Id. If an exception is thrown, the loop stops and the pages gathered
 * so far are returned.
 */
using System;
using System.Collections.Generic;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Repositories
{
	public class HtmlRepository : ModuleItemRepository
	{
		#region Constructor

		public HtmlRepository()
		{
		}

		#endregion

		#region Implementation

		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.HtmlPage();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			List<ModuleItem> items = new List<ModuleItem>();

			try {
				this.TrackParsingBegin(module);
				var results		= this.TryParseItems(module.XmlNode.Element("pages"), "page", false);
				foreach (var node in results) {
					HtmlPage page 		= new HtmlPage();
					page.Description	= this.LoadAttribute(node, "title", false, "");
					page.HtmlPath		= this.LoadAttribute(node, "html", true, "");
					page.HtmlPath		= this.MakeFileValue(module.Path, page.HtmlPath, "", true);
					page.RootPath		= this.LoadAttribute(node, "root", true, "");
					page.RootPath		= this.MakePathValue(module.Path, page.RootPath, "", true);
					page.ThumbPath		= this.LoadAttribute(node, "thumb", false, "");
					page.ThumbPath		= this.MakeFileValue(module.Path, page.ThumbPath, "", false);
					// A non-empty RootPath always ends in a slash: /m/site becomes /m/site/,
					// /m/site/ is left alone, and an empty root stays empty.
					if(page.RootPath.Length > 0 && page.RootPath.Substring(page.RootPath.Length-1) != "/") {
						page.RootPath 	= page.RootPath + "/";
					}

					// This is the resolved path, so the Id depends on module.Path.
					page.Id				= page.HtmlPath;
					page.Key			= this.LoadAttribute(node, "key", false, "");
					page.ModuleId		= module.Id;
					page.PackageId		= module.PackageId;
					page.ModuleType = module.Type;

					items.Add(page);
				}
			}
			catch(Exception x) {
				Diagnostics.WriteWarning("'{0}' threw exception '{1}'", this.GetParsingName(), x.Message);
			}

			return items;
		}

		#endregion
	}
}
