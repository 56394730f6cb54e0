using System;
using System.Collections.Generic;
using System.Linq;

using Cymetra;
using Cymetra.UI;

namespace Cymetra.Assets
{
    /// <summary>
    /// Holds an asset's content type, its free-form elements such as "ref" and "title", and its
    /// list of actions. Elements and Verbs are never null, but their contents can be changed by
    /// callers.
    /// </summary>
    public class AssetContent
    {
        private string _type;

        public AssetContent()
        {
            Elements = new Dictionary<string, string>();
            Verbs = new List<AssetVerb>();
        }

        /// <summary>
        /// Gets or sets a value indiciating all of the content elements
        /// </summary>
        /// <remarks>As an example, what is the file reference to the asset, the type of asset, etc</remarks>
        public Dictionary<string, string> Elements { get; private set; }

        public List<AssetVerb> Verbs { get; private set; }

        public Rectangle Frame { get; set; }
        
        /// <summary>
        /// Gets or sets the content of this asset
        /// Defaults to "unknown" if left blank
        /// </summary>
        public string Type
        {
            // Never returns null or empty: an unset type reads back as "unknown".
            get
            {
                if (string.IsNullOrEmpty(_type))
                {
                    return "unknown";
                }

                return _type;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _type = "unknown";
                }
                else
                {
                    // Types are stored lower-cased, so comparisons such as the handler switch can
                    // use lower-case literals.
                    _type = value.ToLower();
                }
            }
        }

        /// <summary>
        /// Helper method to look up a specific content element
        /// </summary>
        /// <param name="key">Element to lookup</param>
        /// <param name="def">(Optional) Default value to return if not found</param>
        /// <returns></returns>
        public string GetElement(string key, string def = "")
        {
            string val = "";

            // Key lookup is case sensitive. An element present but empty also falls back to def.
            if (Elements.ContainsKey(key))
            {
                val = Elements[key];
            }

            if (string.IsNullOrEmpty(val))
            {
                val = def;
            }

            return val;
        }

        /// <summary>
        /// Lookup a specific asset action by it's type and title (eg. type=email and title=send to a friend)
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public AssetVerb GetVerbByTitle(string title)
        {
            // A single verb is returned whatever the title, even if the title does not match.
            // Otherwise the first title match wins, or null when there is none.
            if (this.Verbs.Count == 1)
            {
                return this.Verbs.FirstOrDefault();

            }

            return this.Verbs.Where(v => v.Title == title).FirstOrDefault();
        }
    }
}
