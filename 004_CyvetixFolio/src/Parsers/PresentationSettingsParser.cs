/*
 * Reads presentation settings, where an enabled attribute that defaults to true gates everything
 * else. When enabled, it collects category texts; server, API and history values plus four copy
 * texts from the send element; and server and API values from the share element. Both server
 * values are logged. Forms are then parsed from under the send element. The method returns true
 * when no exception escapes, including for a null root or disabled settings.
 */
using System.Xml.Linq;
using System;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;



namespace Cyvetix.Folio.Parsers
{
	public class PresentationSettingsParser : ParserBase
	{
		public bool LoadFromXml(XElement root, string packageId, string packagePath, ref PresentationSettings settings)
		{
			try
			{
				if(root != null)
				{
					settings.Enabled = LoadAttributeAsBool(root, "enabled", false, true);
					
					if(settings.Enabled)
					{
						var categoryEls = TryParseItems(root.Element("categories"), "category");
						foreach(var categoryEl in categoryEls)
						{
							settings.Categories.Add(categoryEl.Value);
						}
						
						var sendEl = root.Element("send");
						settings.SendPackageServerURL = LoadAttribute(sendEl, "server", true, "");
						settings.SendPackageServerAPI = LoadAttribute(sendEl, "api", true, "");
						settings.SendHistoryURL = LoadAttribute(sendEl, "history", false, "");
						settings.SendIntroCopy = LoadChildValue(sendEl, "intro");
						settings.SendBodyCopy = LoadChildValue(sendEl, "body");
						settings.SendProposedCopy = LoadChildValue(sendEl, "proposed");
						settings.SendClosingCopy = LoadChildValue(sendEl, "closing");
						
						this.Diagnostics.WriteInfo("Send package server: {0}", settings.SendPackageServerURL);

						var shareEl = root.Element("share");
						settings.SharePackageServerURL = LoadAttribute(shareEl, "server", true, "");
						settings.SharePackageServerAPI = LoadAttribute(shareEl, "api", true, "");

						this.Diagnostics.WriteInfo("Share package server: {0}", settings.SharePackageServerURL);
						
						var formsParser = new FormsSettingsParser();
						// A property can't be passed by ref, so it is copied into a local first.
						// The call's result is ignored, so a forms failure doesn't fail this
						// parse.
						var formsSettings = settings.FormsSettings;
						formsParser.LoadFromXml(sendEl, packageId, packagePath, ref formsSettings);
					}
				}
				
				return true;
			}
			catch(Exception ex)
			{
				this.Diagnostics.WriteWarning("PresentationSettings threw exception '{0}'", ex.Message);
			}
			
			return false;
		}
	}
}
