/*
 * Reads per-module command bar options and builds command bar buttons. The text and display
 * helpers turn a button key into an option name and fall back to the caller's default.
 * CreateBarButton wires a click to an asset lookup, then the asset click flow, then the asset
 * verb, and shows the outcome in the status popup.
 */
using System;
using Cymetra;
using Cyvetix.Folio.Api;
using System.Linq;
using Cymetra.And;
using Cymetra.UI;
using Cymetra.And.Controls;
using Cymetra.Assets;

namespace Cyvetix.Folio
{
	public static class CommandsHelper
	{
		//More button

		public static string GetMoreButtonText(Module module, string defaultValue)
		{
			return GetButtonText (module, "more", defaultValue);
		}

		//Slideshow button

		public static string GetSlideshowButtonText(Module module, string defaultValue)
		{
			return GetButtonText (module, "slideshow", defaultValue);
		}

		//Button Support

		private static string GetButtonText(Module module, string buttonKey, string defaultValue)
		{
			// Example: key "more" gives the option name "bars-more-name".
			var optionKey = "bars-" + buttonKey.ToLower () + "-name";

			if (module.Options.Has (optionKey))
				return module.Options.GetAsString (optionKey, defaultValue);

			return defaultValue;
		}

		public static bool HasMoreButton(Module module, bool defaultValue)
		{
			return HasButton (module.Options, "more", defaultValue);
		}

		public static bool HasSlideshowButton(Module module, bool defaultValue)
		{
			return HasButton (module.Options, "slideshow", defaultValue);
		}

		private static bool HasButton(Cyvetix.ContentParsers.OptionsList options, string buttonKey, bool defaultValue)
		{
			var optionKey = "bars-" + buttonKey.ToLower () + "-display";

			if (options.Has(optionKey)) {
				var optionValue = options.GetAsString (optionKey, "auto").ToLower ();

				// The value is lower-cased first, so "Visible" also counts; "auto" or any other
				// value returns the caller's default.
				switch (optionValue) {
				case "visible":
					return true;
				case "hidden":
					return false;
				default:
					return defaultValue;
				}
			}

			return defaultValue;
		}

		public static CommandBarButton CreateBarButton(CommandButton commandButton)
		{
			// Stays null when no command button is given, so callers must handle a null result.
			CommandBarButton cbb = null;

			if(commandButton != null)
			{
				cbb = new CommandBarButton(commandButton.IconImage, commandButton.Title, delegate(object sender, EventArgs e)
				{
					var asset = AppManager.Content.Shell.Assets.Find(commandButton.AssetId);

					// When the button's asset id is not in the current shell, the click does
					// nothing.
					if(asset != null)
					{
						//Load the asset page

						var manager = new AssetManager ();

						manager.HandleAssetClick (cbb, asset, PopoverArrowDirection.Up, delegate(AssetClickResult res)
						{
							if (res != null)
							{
								var provider = new Cyvetix.Folio.Provider (commandButton.RefPath);

								//Update the current request's ref element
								var currentRef = asset.Content.GetElement ("ref", "");

								// The asset's first ref is saved once as "old-ref". Example: ref
								// "a" and button ref "b" set ref to "b". A later button with an
								// empty ref then restores "a".
								if(!asset.Content.Elements.ContainsKey("old-ref"))
									asset.Content.Elements.Add("old-ref", currentRef);

								var oldRef = asset.Content.GetElement("old-ref", "");

								var newRef = commandButton.Ref;

								if(String.IsNullOrWhiteSpace(newRef))
									newRef = commandButton.Ref;

								if (!String.IsNullOrEmpty (newRef)) {
									asset.Content.Elements ["ref"] = newRef;
								} else {
									asset.Content.Elements ["ref"] = oldRef;
								}

								// The provider is built from the button's RefPath and gets the
								// asset and verb chosen in the click result.
								manager.HandleAssetVerb (provider, res.Asset, res.Verb, delegate(AssetResult result)
								{

									if (result.Success) {

										// These audio checks come before the general message
										// check, so an audio open shows its own text or hides the
										// popup instead of the raw message.
										if(asset.Content.Type=="audio" && res.Verb.Type =="open" && result.Message.Contains("paused"))
										{
											//show option to resume play
											AppManager.UI.StatusPopup.Show("Audio was paused, click here to restart.", IconType.Play);
											return;
										}else if(asset.Content.Type == "audio" && res.Verb.Type == "open" && result.Message.Contains("playing")) {
											AppManager.UI.StatusPopup.Show("Audio is playing, tap again to pause.");


										}else if(asset.Content.Type == "audio" && res.Verb.Type == "open" && !result.HasMessage)
										{
											//suppress message
											AppManager.UI.StatusPopup.Hide(true);
										}
										else if (result.HasMessage)
										{
											// Any other success message is shown with 4 passed as
											// the display argument.
											AppManager.UI.StatusPopup.Show(result.Message, 4);
										}
									}
									else
									{
										// On failure the result's message is shown with a warning
										// icon.
										AppManager.UI.StatusPopup.Show(result.Message, IconType.Warning, 4);
									}
								});
							}
						});
					}
				});
			}
			return cbb;
		}
	}
}
