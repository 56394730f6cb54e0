/*
 * Decides whether help is available and supplies it either as a section built from the module
 * named by the shell's help-module option, or as a popup showing the help-image file. Whether the
 * module exists and the built Section are both cached. The constructor subscribes to
 * PackagesChanged, so both caches are cleared when packages change and rebuilt on next access.
 * HasHelpPopup is not cached and rereads the option on every call.
 */
using System;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cymetra.UI;
using Cymetra;

namespace Cyvetix.Folio
{
	public class HelpManager
	{
		private Section _helpSection;
		private bool? _hasHelpSection;

		public bool HasHelp
		{
			get
			{
				return HasHelpSection || HasHelpPopup;
			}
		}

		public bool HasHelpSection
		{
			get
			{
				if (!_hasHelpSection.HasValue)
				{
					var id = AppManager.Content.Shell.Options.GetAsString("help-module", "");
					var module = AppManager.Content.Shell.Modules.Find(id);
					_hasHelpSection = (module != null);
				}

				return _hasHelpSection.Value;
			}
		}

		public bool HasHelpPopup
		{
			get
			{
				return !string.IsNullOrWhiteSpace(AppManager.Content.Shell.Options.GetAsFile("help-image", ""));
			}
		}

		public Section GetHelpSection()
		{
			if (!HasHelpSection)
			{
				return null;
			}

			// Background images are taken from the current theme when the section is built. A
			// cached section keeps them until a PackagesChanged clears it, because ThemesChanged
			// is not handled here.
			if (_helpSection == null)
			{
				var id = AppManager.Content.Shell.Options.GetAsString("help-module", "");
				var module = AppManager.Content.Shell.Modules.Find(id);

				if (module != null)
				{
					_helpSection = new Section();
					_helpSection.Title = module.Title;
					_helpSection.Modules.Add(module);
					_helpSection.Options.SetAsFile("background-image-landscape", AppManager.Content.Shell.CurrentTheme.BackgroundFull.ImageLandscapePath);
					_helpSection.Options.SetAsFile("background-image-portrait", AppManager.Content.Shell.CurrentTheme.BackgroundFull.ImagePortraitPath);
				}
			}

			return _helpSection;
		}

		public void ShowHelpPopup()
		{
			// The frame is 600 by 534 (300 + 34 + 200) and is centred on the device. On a 1024 by
			// 768 screen, X = (1024 - 600) / 2 = 212 and Y = (768 - 534) / 2 = 117.
			var frame = new Rectangle(0, 0, 600, 300 + 34 + 200);
			frame.X = (Device.Bounds.Width - frame.Width) / 2f;
			frame.Y = (Device.Bounds.Height - frame.Height) / 2f;			

			var popup = new Popup();
			popup.Params.Add("type", "image");
			popup.Params.Add("config", AppManager.Content.Shell.Options.GetAsFile("help-image", ""));
			popup.Params.Add("title", "Help");

			// The app's display view, which shows the help image.
			Type controllerType = Cymetra.Assets.AssetManager.DisplayViewType;

			popup.Open(controllerType, PopupStyle.Translucent, frame.Size);
		}



		public HelpManager()
		{
			AppManager.Events.PackagesChanged += HandlePackagesChanged;
		}

		private void HandlePackagesChanged(object sender, EventArgs e)
		{
			_hasHelpSection = null;
			_helpSection = null;
		}
	}
}
