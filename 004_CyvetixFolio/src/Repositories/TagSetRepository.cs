/*
 * Reads tagset elements into TagSet models. Each gets a lowercased id, a title that defaults to
 * "Tagset", an option map from lowercased key to element text, and a list of default keys. Any
 * exception stops the whole parse and logs a warning that names the package; the tagsets completed
 * so far are returned.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using Cyvetix.Folio.Api;
using Cyvetix.ContentParsers;

namespace Cyvetix.Folio.Repositories
{
    public class TagSetRepository : Parserbase
    {
        public List<TagSet> LoadFromXml(XElement root, string packageId, string packagePath)
        {
            var tagsets = new List<TagSet>();

            try
            {
                foreach (var tagset in TryParseItems(root, "tagset"))
                {
                    var set = new TagSet();

                    set.Id = LoadAttribute(tagset, "id", true).ToLower();

                    set.Title = LoadChildValue(tagset, "title", true, "Tagset");

                    // read set of feature elements that specify tags
                    foreach (var tag in TryParseItems(tagset.Element("options"), "option", true))
                    {
                        // The key comes from the value attribute, with the lowercased element text
                        // passed as the default.
                        var t = LoadAttribute(tag, "value", true, tag.Value.ToLower());

                        // Keys are lowercased and the first option with a given key wins, so later
                        // duplicates are ignored.
                        if (!set.Options.ContainsKey(t.ToLower()))
                            set.Options.Add(t.ToLower(), tag.Value);
                    }

                    var defs = tagset.Element("options");

                    if (defs != null)
                    {                        
                        var s = LoadAttribute(defs, "default", false);
                        // The default attribute is a comma-separated list that is trimmed,
                        // lowercased and de-duplicated: " a, B,,a" yields "a" and "b".
                        var tabs = s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (var tab in tabs)
                        {
                            if (!set.Defaults.Contains(tab.Trim().ToLower()))
                                set.Defaults.Add(tab.Trim().ToLower());
                        }
                    }

                    tagsets.Add(set);
                }
            }
            catch (Exception e)
            {
                Diagnostics.WriteWarning("Package '{0}' threw exception '{1}' while parsing TagSets", packageId, e.Message);
            }

            return tagsets;
        }
    }
}
