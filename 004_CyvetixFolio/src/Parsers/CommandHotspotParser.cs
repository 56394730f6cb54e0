/*
 * Reads hotspot elements into CommandHotspot objects and appends them to the caller's list, in the
 * same way as the button parser but with only id, title, asset, ref and base. The asCommands flag
 * picks the commands child over hotspots, flips the flag passed to LoadAttribute for id and asset,
 * and routes each hotspot through FromReference. A null root or a logged exception returns false.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System;



using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers

{
	public class CommandHotspotParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, bool asCommands, ref List<CommandHotspot> hotspots)
		{
			try
			{
				if(root != null)
				{
					var buttonRoot = (XElement)null;
					if(asCommands == false)
						buttonRoot = root.Element("hotspots");
					else
						buttonRoot = root.Element("commands");
					
					
					var buttonEls = TryParseItems(buttonRoot, "hotspot");
					foreach(var buttonEl in buttonEls)
					{
						var hotspot = new CommandHotspot();
						hotspot.Id = LoadAttribute(buttonEl, "id", !asCommands, "");
						hotspot.Title = LoadAttribute(buttonEl, "title", false, "");
						hotspot.AssetId = LoadAttribute(buttonEl, "asset", !asCommands, "");
						hotspot.Ref = LoadAttribute(buttonEl, "ref", false, "");
						hotspot.Base = LoadAttribute(buttonEl, "base", false, "");
						// Only the ref path is set from the package path; hotspots have no icon.
						hotspot.RefPath = packagePath;

						if(asCommands)
							hotspot = CommandHotspot.FromReference(hotspot);

						hotspots.Add(hotspot);
					}
					
					return true;
				}
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("CommandHotspot parser threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
