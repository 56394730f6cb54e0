/*
 * Reads the forms child of root into FormsSettings. Each form child is parsed with a fresh
 * FormSettingsParser, and only forms whose parse returned true are kept. A null root or missing
 * forms element leaves settings unchanged and still returns true; the method returns false only
 * after a caught exception.
 */
using System.Xml.Linq;
using System;
using System.Linq;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers
{
	public class FormsSettingsParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, ref FormsSettings settings)
		{
			try
			{
				if(root != null)
				{
					var formsEl = root.Element("forms");
					if(formsEl != null)
					{
						settings.StartupId = LoadAttribute(formsEl, "startup", false, "");
						var formEls = TryParseItems(formsEl, "form");
						foreach(var formEl in formEls)
						{
							var parser = new FormSettingsParser();
							var form = new FormSettings();
							
							if(parser.LoadFromXml(formEl, packageId, packagePath, ref form))
							{
								settings.Forms.Add(form);
							}
						}

						// Example: forms "a" and "b" with no startup attribute give StartupId "a".
						if(string.IsNullOrWhiteSpace(settings.StartupId) && settings.Forms.Count > 0)
						{
							settings.StartupId = settings.Forms.First().Id;
						}
					}
				}
				
				return true;
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("FormsSettings threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
