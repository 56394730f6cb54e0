/*
 * A toolbar button definition that can inherit from another button in Reference.Buttons through
 * Base. FromReference builds a new button by applying the base chain first and then the button's
 * own non-blank values, and the getters turn the icon string into an image, the align string into
 * a side and InKiosk into visibility.
 */
using System;
using System.IO;
using Cymetra;
using Cymetra.UI;

namespace Cyvetix.Folio
{
	/*
	<button
		id="count"
		title="Items. (200)"
		icon="\icons\user-male.jpg"
		ref="folio.command.button.count"
		align="left"/> <!-- right -->
	   */
	public class CommandButton
	{
		public static CommandButton FromReference(CommandButton button)
		{
			var newButton = new CommandButton();
			CopyPropertiesFromBase(button, ref newButton);
			return newButton;
		}

		/// <summary>
		/// Recursion reaches the root of the Base chain first, so values nearer the source button
		/// win: a base with Title "Items" and Icon "icon.iEmpty" and a button with Title "Count"
		/// and no icon give Title "Count" and Icon "icon.iEmpty". An unknown Base id is skipped.
		/// </summary>
		private static void CopyPropertiesFromBase(CommandButton sourceButton, ref CommandButton destButton)
		{
			// Apply base properties first
			if (!string.IsNullOrWhiteSpace(sourceButton.Base))
			{
				CommandButton baseButton = Reference.Buttons.Find(sourceButton.Base);
				if (baseButton != null)
				{
					CopyPropertiesFromBase(baseButton, ref destButton);
				}
			}

			// Now set any properties specified in this button

			if (!string.IsNullOrWhiteSpace(sourceButton.Title))
			{
				destButton.Title = sourceButton.Title;
			}

			if (!string.IsNullOrWhiteSpace(sourceButton.AssetId))
			{
				destButton.AssetId = sourceButton.AssetId;
			}

			if (!string.IsNullOrWhiteSpace(sourceButton.Align))
			{
				destButton.Align = sourceButton.Align;
			}

			if (!string.IsNullOrWhiteSpace(sourceButton.Ref))
			{
				destButton.Ref = sourceButton.Ref;
				// Paths are copied together with the value they resolve, so a file reference keeps
				// the directory of the button that declared it.
				destButton.RefPath = sourceButton.RefPath;
			}

			if (!string.IsNullOrWhiteSpace(sourceButton.Icon))
			{
				destButton.Icon = sourceButton.Icon;
				destButton.IconPath = sourceButton.IconPath;
			}

			// Copied unconditionally, so the source button's value always replaces any inherited
			// one.
			destButton.InKiosk = sourceButton.InKiosk;
		}

		private static Image _defaultImage;

		public string Id { get; set; }
		public string Title { get; set; }
		public string AssetId { get; set; }
		public string Icon { get; set; }
		public string IconPath { get; set; }
		public string Ref { get; set; }
		public string RefPath { get; set; }
		public string Align { get; set; }
		public string Base { get; set; }
		public bool InKiosk { get; set; }

		public Image IconImage
		{
			get
			{
				string iconType;
				string iconFile;
				// A prefix of "icon." names a built-in IconType parsed case-insensitively from the
				// rest, so "icon.iEmpty" parses "iEmpty"; an empty or unknown name falls through
				// to DefaultImage.
				if (Icon.ToLower().StartsWith("icon."))
				{
					if (Icon.Length >= 6)
					{
						iconType = Icon.Substring(5);
						try
						{
							if (!string.IsNullOrWhiteSpace(iconType))
							{
								return Image.FromIconType((IconType)Enum.Parse(typeof(IconType), iconType, true));
							}
						}
						catch (Exception)
						{
						}
					}
				}
				else
				{
					iconFile = Path.Combine(this.IconPath, Icon.Replace("\\", "/").TrimStart('/'));
					if (File.Exists(iconFile))
					{
						return Cymetra.UI.Image.FromFile(iconFile);
					}
				}

				return DefaultImage;
			}
		}

		public static Image DefaultImage
		{
			get
			{
				if (_defaultImage == null)
				{
					// Created once and shared by every button.
					_defaultImage = Image.FromIconType(IconType.iEmpty);
				}

				return _defaultImage;
			}
		}

		public bool AlignToRight
		{
			get
			{
				if (Align.ToLower() == "right")
					return true;
				else
					return false;
			}
		}

		public bool CanShow
		{
			get
			{
				// Always shown outside kiosk mode; in kiosk mode only with InKiosk, which defaults
				// to true.
				return (!KioskManager.InKioskMode || this.InKiosk);
			}
		}

		public CommandButton()
		{
			Id = "";
			Title = "";
			AssetId = "";
			Icon = "";
			IconPath = "";
			Ref = "";
			RefPath = "";
			Align = "";
			Base = "";
			InKiosk = true;
		}

		public override string ToString()
		{
			return
				string.Format(
					"[CommandButton: Id={0}, Title={1}, AssetId={2}, Icon={3}, Ref={4}, Align={5}, Base={6}, InKiosk={7}]",
					Id,
					Title,
					AssetId,
					Icon,
					Ref,
					Align,
					Base,
					InKiosk);
		}
	}
}
