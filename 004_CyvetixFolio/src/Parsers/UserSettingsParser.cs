/*
 * Reads user settings: an enabled flag that defaults to true, an optional authentication element,
 * and the forms under root. Without an authentication element, authentication is disabled. The
 * forms result from FormsSettingsParser is ignored, so only a caught exception here returns false.
 */
using System.Xml.Linq;
using System;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers
{
	public class UserSettingsParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, ref UserSettings settings)
		{
			try
			{
				if(root != null)
				{
					settings.Enabled = LoadAttributeAsBool(root, "enabled", false, true);

					var authEl = root.Element("authentication");
					if(authEl != null)
					{
						settings.Authentication.Url = LoadChildValue(authEl, "url");
						settings.Authentication.SuccessContains = LoadChildValue(authEl, "success");
						// Authentication defaults to enabled only when a URL was given; for
						// example, an empty url with no enabled attribute leaves it off.
						var defaultEnabled = !string.IsNullOrEmpty(settings.Authentication.Url);
						settings.Authentication.Enabled = LoadAttributeAsBool(authEl, "enabled", false, defaultEnabled);
						
						var bypassEl = authEl.Element("bypass");
						// Each username child of the bypass element is added as-is to the bypass
						// list.
						var usernameEls = TryParseItems(bypassEl, "username", false);
						foreach(var usernameEl in usernameEls)
						{
							settings.Authentication.BypassUsernames.Add(usernameEl.Value);
						}
					}
					else
					{
						settings.Authentication.Enabled = false;
					}
					
					var parser = new FormsSettingsParser();
					var formsSettings = settings.FormsSettings;
					parser.LoadFromXml(root, packageId, packagePath, ref formsSettings);
				}
				
				return true;
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("UserSettings threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
