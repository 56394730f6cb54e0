/*
 * Builds validated Section models from section elements in package XML. LoadItems reads the
 * module's "sections" child and LoadFromXml reads a given root; both start parse tracking and then
 * call ParseXml. ParseXml reads each element's attributes, lets matching options override them and
 * resolves file paths against the package path. It drops any section that fails a required step.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.ContentParsers;
using Cymetra.UI;
using Cymetra.Assets;
using Cymetra.Validation;

namespace Cyvetix.Folio.Repositories
{
	public class SectionRepository : ModuleItemRepository
	{
		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Section();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			TrackParsingBegin(module);

			return ParseXml(module.XmlNode.Element("sections"), module.PackageId, module.Path).Select(i => (ModuleItem) i).ToList();
		}



		public List<Section> LoadFromXml(XElement root, string packageId, string packagePath)
		{
			TrackParsingBegin(string.Format("Section {0}", packageId));

			return ParseXml(root, packageId, packagePath);
		}

		protected List<Section> ParseXml(XElement root, string packageId, string packagePath)
		{
			var sections = new List<Section>();

			try
			{
				foreach (var sec in TryParseItems(root, "section"))
				{
					var section = new Section();

					try
					{
						// The id is required. If reading it throws, this element is skipped
						// without a warning and parsing moves on to the next one.
						section.Id = LoadAttribute(sec, "id", true);
					}
					catch (Exception)
					{
						continue;
					}

					section.Title = LoadAttribute(sec, "title", false);
					section.SubTitle = LoadAttribute(sec, "subtitle", false);
					// When the attribute is absent, the order defaults to 500.
					section.Order = LoadAttributeAsInt(sec, "order", false, 500);
					section.ImagePath = LoadAttribute(sec, "full", false);

					section.ThumbPath = LoadAttribute(sec, "thumb", false);

					LoadCommands(sec, packageId, packagePath, section);

					LoadOptions(sec, ref section.Options);

					// Options are loaded after the attributes, so an option with the same name
					// replaces the attribute value and the attribute remains the fallback.
					section.Title = section.Options.GetAsString("title", section.Title); 
					section.SubTitle = section.Options.GetAsString("subtitle", section.SubTitle);
					section.Order = section.Options.GetAsInt("order", section.Order);
					section.ImagePath = section.Options.GetAsString("image", section.ImagePath);

					section.Background.Alpha = section.Options.GetAsFloat("background-alpha", section.Background.Alpha); 
					// Unlike alpha, the color keeps no earlier value: without the option it is
					// Color.Clear.
					section.Background.Color = section.Options.GetAsColor("background-color", Color.Clear);

					section.Background.ImageLandscapePath = MakeFileValue(packagePath, section.Options.GetAsString("background-image-landscape", ""), "", false); 
					section.Background.ImagePortraitPath = MakeFileValue(packagePath, section.Options.GetAsString("background-image-portrait", ""), "", false);


					try
					{
						// The full image is the only path resolved with the true flag. If
						// resolving it throws, the section is dropped.
						section.ImagePath = MakeFileValue(packagePath, section.ImagePath, "", true);
					}
					catch (Exception)
					{
						continue;
					}

					section.ThumbPath = MakeFileValue(packagePath, section.ThumbPath, "", false);

					// Writes the resolved path back into the options so that "image" there matches
					// ImagePath.
					section.Options.SetAsFile("image", section.ImagePath);

					section.ModuleId = "";
					section.PackageId = packageId;
					section.ModuleType = "";

					try
					{
						// A section that fails either check is left out of the result.
						Input.ValidateStringNullOrNotEmpty(section.Title, "title is required");
						Input.ValidateStringNullOrNotEmpty(section.ImagePath, "image (full) is required");
					}
					catch (Exception)
					{
						continue;
					}

					sections.Add(section);
				}
			}
			catch (Exception e)
			{
				// An exception outside the per-section guards ends the loop, but the sections
				// built so far are still returned.
				Diagnostics.WriteWarning("'{0}' threw exception '{1}'", GetParsingName(), e.Message);
			}

			return sections;
		}
	}
}
