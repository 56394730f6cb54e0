using System.Collections.Generic;
using Cymetra.Assets.ContentHandlers;

namespace Cymetra.Assets
{
    /// <summary>
    /// One action on an asset, such as email or open. Its elements override the parent asset's
    /// elements where both define the same key.
    /// </summary>
    public class AssetVerb
    {
        private string _title;
        private string _type;
        private WeakReference<Asset> _assetReference;

        public AssetVerb(Asset parentAsset)
        {
            Elements = new Dictionary<string, string>();
            // The parent is held weakly, so the asset must be kept alive elsewhere. Once it has
            // been collected, Parent returns null and Reference throws when the verb has no "ref"
            // of its own.
            _assetReference = new WeakReference<Asset>(parentAsset); // don't need children references directly
        }

        /// <summary>
        /// Gets or sets the display name of this action
        /// </summary>
        public string Title 
        {
            get 
            { 
                if (string.IsNullOrEmpty(_title)) {
                    // The computed name is cached in _title, so later type changes do not alter
                    // it. Unknown types give "", which is cached as well and so is recomputed on
                    // every read.
                    _title = AssetTypeToName(this.Type);
                }

                return _title;
            }

            set { _title = value; }
        }

        /// <summary>
        /// Gets or sets the content of this action
        /// Defaults to "unknown" if left blank
        /// </summary>
        public string Type
        {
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
                    // Stored lower-cased, so "Email" and "email" both match the "email" checks in
                    // the handlers.
                    _type = value.ToLower();
                }
            }
        }

        /// <summary>
        /// Get(s) a value indiciating all of the action elements
        /// </summary>
        /// <remarks>As an example, title, type and the file reference (if applicable)</remarks>
        public Dictionary<string, string> Elements { get; private set; }

        /// <summary>
        /// <para>Gets or sets the anciallary title for see-also methods.</para>
        /// <para>When non-empty, this verb represents a see-also action item</para>
        /// </summary>
        public string SeeAlsoTitle { get; set; }

        /// <summary>
        /// Gets the key (eg the file reference to the content represented by thsi verb
        /// Additionally look to the parent asset if not specifed at this level
        /// </summary>
        public string Reference {
            get {
                // The verb's own "ref" takes priority, and the parent's "ref" is used only when
                // the verb's is missing or empty.
                string r = GetElement("ref");

                // If no reference, and we have a parent, try reading off of it
                if (string.IsNullOrEmpty(r)) {
                    return Parent.Content.GetElement("ref");
                }

                return r;
            }
        }

        /// <summary>
        /// Read-only access to this verbs asset parent
        /// </summary>
        public Asset Parent { get { return _assetReference.Target; } }

        public string GetElement(string key, string def = "")
        {
            string val = "";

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
        /// Gets a value to indicate that this verb is a see-also verb
        /// </summary>
        public bool IsSeeAlso { get { return !string.IsNullOrEmpty(SeeAlsoTitle); } }

        /// <summary>
        /// Converts a known action type into a title or returns blank if it's unknown
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string AssetTypeToName(string type)
        {
            // Only these four types get a default title. Any other type yields "", which may show
            // as a blank menu entry.
            switch (type.ToLower())
            {
                case "email":
                    return "Email";
                case "open":
                    return "Open";
                case "print":
                    return "Print";
                case "save":
                    return "Save";
                default:
                    return "";
            }
        }
    }
}
