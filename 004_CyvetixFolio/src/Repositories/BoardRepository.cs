/*
 * Turns a module's XML into Board items: each "board" node under "boards" yields one Board whose
 * file path, resolved against the module folder, also serves as its Id. If an exception is thrown,
 * the loop stops, a warning is logged and the boards read before the failure are returned.
 */
using System;
using System.Collections.Generic;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Repositories
{
	public class BoardRepository : ModuleItemRepository
	{
		#region Constructor

		public BoardRepository()
		{
		}

		#endregion

		#region Implementation

		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.Board();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			List<ModuleItem> items = new List<ModuleItem>();

			try
			{
				this.TrackParsingBegin(module);

				foreach (var node in this.TryParseItems(module.XmlNode.Element("boards"), "board", false)) {
					Board board			= new Board();
					board.FilePath			= this.LoadAttribute(node, "file", true, "");
					// The raw "file" attribute is replaced by its form resolved against
					// module.Path, so the Id set below is the resolved path, not the attribute
					// text.
					board.FilePath			= this.MakeFileValue(module.Path, board.FilePath, "", true);
					board.IsHtml			= this.LoadAttributeAsBool(node, "ishtml", false, false);
					this.LoadOptions(node, ref board.Options);

					board.Id				= board.FilePath;
					board.Key				= this.LoadAttribute(node, "key", false, "");
					board.ModuleId			= module.Id;
					board.PackageId			= module.PackageId;
					board.ModuleType = module.Type;

					items.Add(board);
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
