/*
 * Creates a Link for each "link" node under a module's "links" element, reading title,
 * description, url and a thumbnail resolved against the module folder. The url serves as the Id,
 * so links that share a url share an Id. If an exception is thrown, a warning is logged and the
 * links read so far are returned.
 */
using System;
using System.Collections.Generic;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Repositories
{
	public class LinksRepository : ModuleItemRepository
	{
		#region Constructor

		public LinksRepository()
		{
		}

		#endregion

		#region Implementation

		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.Link();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			List<ModuleItem> items = new List<ModuleItem>();

			try
			{
				this.TrackParsingBegin(module);

				foreach (var node in this.TryParseItems(module.XmlNode.Element("links"), "link", false)) {
					Link link = new Link();
					link.Title			= this.LoadAttribute(node, "title", false, "");
					link.Description	= this.LoadAttribute(node, "description", false, "");
					link.Url			= this.LoadAttribute(node, "url", true, "");
					link.ThumbPath		= this.LoadAttribute(node, "thumb", false, "");
					// Unlike the gallery and document thumbnails, this call passes true as its
					// last argument.
					link.ThumbPath		= this.MakeFileValue(module.Path, link.ThumbPath, "", true);

					link.Id				= link.Url;
					link.Key			= this.LoadAttribute(node, "key", false, "");
					link.ModuleId		= module.Id;
					link.PackageId		= module.PackageId;
					link.ModuleType = module.Type;

					items.Add(link);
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
