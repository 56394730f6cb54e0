/*
 * Reads button elements from a package XML node into CommandButton objects and appends them to the
 * caller's list. The asCommands flag decides three things: whether the buttons are read from the
 * commands child instead of the buttons child, which flag is passed to LoadAttribute for id and
 * asset, and whether each button is passed through CommandButton.FromReference. A null root
 * returns false. A caught exception is logged as a warning and also returns false, and any buttons
 * added before the failure stay in the list.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System;



using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers

{
	public class CommandButtonParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, bool asCommands, ref List<CommandButton> buttons)
		{
			try
			{
				if(root != null)
				{
					var buttonRoot = (XElement)null;
					if(asCommands == false)
						buttonRoot = root.Element("buttons");
					else
						buttonRoot = root.Element("commands");
					
					
					var buttonEls = TryParseItems(buttonRoot, "button");
					foreach(var buttonEl in buttonEls)
					{
						var button = new CommandButton();
						button.Id = LoadAttribute(buttonEl, "id", !asCommands, "");
						button.Title = LoadAttribute(buttonEl, "title", false, "");
						button.AssetId = LoadAttribute(buttonEl, "asset", !asCommands, "");
						button.Icon = LoadAttribute(buttonEl, "icon", false, "");
						button.Ref = LoadAttribute(buttonEl, "ref", false, "");
						button.Base = LoadAttribute(buttonEl, "base", false, "");
						button.Align = LoadAttribute(buttonEl, "align", false, "").ToLower();
						// The ref and icon paths both start as the package path.
						button.RefPath = packagePath;
						button.IconPath = packagePath;
						button.InKiosk = LoadAttribute<bool>(buttonEl, "inkiosk", false, false);
						
						if(asCommands)
							button = CommandButton.FromReference(button);

						buttons.Add(button);
					}
					
					return true;
				}
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("CommandButton parser threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
