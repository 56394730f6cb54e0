/*
 * Reads the asset entries under an XML root's assets element into Asset objects keyed by their id
 * attribute. Image data comes from a render child, and title, frame, type, extra elements, network
 * flag and verbs come from a content child. Image names are resolved against the content path and
 * images directory through MakeFileValue from Parserbase. Each asset is parsed inside its own try
 * block, so a bad entry only adds a warning to the shared Diagnostics and the others still load.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Cymetra;
using Cymetra.Assets;
using Cymetra.Viewer;
using Cymetra.UI;

namespace Cyvetix.ContentParsers
{
	/// <summary>
	/// This is a parser for the Assets file format
	/// </summary>
	public class AssetsParser : Parserbase
	{
        public AssetsParser ()
        {
        }

        public AssetsParser(Diagnostics diagnostics) : base(diagnostics)
        {
        }

        public IEnumerable<Asset> ParseAssets(string id, string path, XElement root, string imagesDir = "")
		{
		    Dictionary<string, Asset> assets = new Dictionary<string, Asset>();
			if (root != null)
			{
				// A missing assets element, or one with no asset children, yields nothing, since
				// the items are optional here.
				foreach (XElement item in TryParseItems(root.Element("assets"), "asset", false))
				{
					// Preset so the warning in the catch block still names something when the id
					// attribute itself is missing.
					string ids = "unknown";
					try
					{
						ids = LoadAttribute(item, "id", true);

						Asset asset = new Asset(ids);
						asset.Definition = item.ToString();
						asset.Path = path;

						// asset image
						if (item.Element("render") != null)
						{
							asset.Frame = Parsing.TryParseFrame(LoadChildValue(item.Element("render"), "frame", false));
							asset.Image = LoadChildValue(item.Element("render"), "image", false);
							asset.Image = MakeFileValue(path, asset.Image, imagesDir, false);
							// Unlike Frame, this reads the frame attribute on the image child of
							// render, not a frame child element.
							asset.ImageFrame = Parsing.TryParseFrame(LoadAttribute(item.Element("render"), "image", "frame", false));
						}
						
						// asset content
						XElement content = item.Element("content");
						if (content != null)
						{
							asset.Title = LoadChildValue(content, "title", false);
							asset.Content.Frame = Parsing.TryParseFrame(LoadChildValue(content, "frame", false));
							asset.Content.Type = LoadAttribute(content, "type", false);
							foreach (XElement x in content.Elements())
							{
							    if (x.Name != "title" && x.Name != "frame" && x.Name != "verbs")
							    {
                                    asset.Content.Elements.Add(x.Name.ToString(), x.Value);
							    }
							}


						    bool needsNetwork = false;
						    // A missing or unparsable network value leaves needsNetwork false.
						    bool.TryParse(LoadChildValue(content, "network", false, "false"), out needsNetwork);
						    asset.RequiresNetwork = needsNetwork;


							foreach (XElement verb in TryParseItems(content.Element("verbs"), "verb", false))
							{
								AssetVerb av = new AssetVerb(asset);
							    av.Title = LoadChildValue(verb, "title", false);
							    av.Type = LoadAttribute(verb, "type", true);
							    av.SeeAlsoTitle = LoadChildValue(verb, "seealso", false);
                                // Every child is copied here, title and seealso included, unlike
                                // the filtered loop over content.
                                foreach (XElement x in verb.Elements())
                                {
                                    av.Elements.Add(x.Name.ToString(), x.Value);
                                }
								asset.Content.Verbs.Add(av);
							}
						}
						else
						{
							Diagnostics.WriteWarning("Asset in '{0}' has no content element: id='{1}'", id, ids);
						}

                        // The first asset with a given id is kept; later ones only raise a
                        // warning.
                        if (assets.ContainsKey(ids))
                        {
                            Diagnostics.WriteWarning("Duplicate asset in '{0}' ignored: id={1}", id, ids);
                        }
                        else
                        {
                            assets.Add(ids, asset);
                        }
					}
					catch (Exception ex)
					{
						Diagnostics.WriteWarning("Couldn't parse asset '{0}' in '{1}: {2}", ids, id, ex.Message);
					}
				}
			}

			return assets.Values;
		}

	}
}
