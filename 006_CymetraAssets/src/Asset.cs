using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Cymetra.Assets.ContentHandlers;
using Cymetra.Interfaces;
using Cymetra.UI;

namespace Cymetra.Assets
{
    public class Asset : Disposable
    {
        /// <summary>
        /// Placeholders in order: id, render frame text, image attribute text (empty or
        /// frame="..."), image path, content type, and the pre-built content elements. Values are
        /// inserted as-is, so any markup in them lands in the output unescaped.
        /// </summary>
        private string _assetTemplate = "<asset id=\"{0}\">\n  <render>\n    <frame>{1}</frame>\n    <image {2}>{3}</image>\n  </render>\n  <content type=\"{4}\">\n    {5}\n  </content>\n</asset>";

        /// <summary>
        /// Create a new asset definition
        /// This is automatically called by the AssetProvider class
        /// </summary>
        /// <param name="id">Asset ID</param>
        public Asset(string id)
        {
            Id = id;
            RequiresNetwork = false;
            Content = new AssetContent();
        }

        /// <summary>
        /// Gets a read-only ID for this asset
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets or sets the page element title, if specified
        /// </summary>
        public string Title { get; set; }
        
        /// <summary>
        /// Gets or sets the page area this will be displayed on
        /// </summary>
        public Rectangle Frame { get; set; }

        /// <summary>
        /// Gets or sets the main image path for this asset (will be relative to page)
        /// This will be converted to full path at runtime
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// Gets or sets the frame within the image to use for icon display (eg the play button)
        /// </summary>
        public Rectangle ImageFrame { get; set; }

        /// <summary>
        /// Gets or sets a value to indicate that a network connect is required to activate this asset
        /// </summary>
        public bool RequiresNetwork { get; set; }
        
        /// <summary>
        /// Gets or sets the content type of this Asset, and it's parameters (eg. type=audio)
        /// </summary>
        public AssetContent Content { get; set; }

        /// <summary>
        /// This can be set to an arbitrary comma-separated list of KEY=VALUE entries, that specifies extra configration
        /// </summary>
        public string Config { get; set; }

        /// <summary>
        /// This is the path to the this asset (usually populated by the AssetProvider class)
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// <para>
        /// If the asset is dyamically provided, (eg. loaded from a image gallery in Photos), the definition 
        /// is the markup for this asset.  It is not used for static (explicitly defined) assets.
        /// </para>
        /// <para>This is only populated when the asset is beow loaded and will only have the
        /// "content" and "render" elements, but not the "actions" element, because
        /// we don't support dynamacly providing an action on Android.</para>
        /// </summary>
        public string Definition { get; set; }

        /// <summary>
        /// Parses the specified text, using this asset's content as reference
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string ParseAssetString(string text)
        {
            // Matches the innermost brace pair with no closing brace inside, so "{content.ref}"
            // captures "content.ref". Nested braces are not supported.
            Regex r = new Regex(@"\{([^}]*)\}");
            return r.Replace(text, new MatchEvaluator(this.ConvertMacro));
        }

        /// <summary>
        /// Rules: "{}" or "{ . }" gives "{}"; a key not starting with "content" is put back as
        /// "{key}" unchanged; "content" with other than exactly one more part gives an error
        /// marker; otherwise the named content element, or "" when it is missing or empty.
        /// </summary>
        private string ConvertMacro(Match match)
        {
            string key = match.Groups[1].Value.Trim();
            // Empty parts are dropped, so "content..ref" still splits into two parts and resolves
            // like "content.ref".
            string[] kparts = key.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            
            if (kparts.Length == 0) {
                return "{}";
            }

            if (kparts[0] != "content") {
                // The doubled braces are format escapes, giving the trimmed key in single braces,
                // e.g. "{ page.x }" becomes "{page.x}".
                return string.Format("{{{0}}}", key);
            }

            if (kparts.Length != 2) {
                return "##ERR.INVALID##";
            }

            return Content.GetElement(kparts[1]);
        }

        /// <summary>
        /// Lookup a specific asset action by it's type and title (eg. type=email and title=send to a friend)
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public AssetVerb GetVerbByTitle(string title)
        {
            return Content.GetVerbByTitle(title);
        }

        /// <summary>
        /// Gets a value to indicate this asset has verbs with matching see-also labels
        /// </summary>
        public bool HasSeeAlsos {
            // True when at least one verb has a non-empty SeeAlsoTitle.
            get { return Content.Verbs.Where(v => v.IsSeeAlso).Count() > 0; }
        }

        /// <summary>
        /// Help to find all "file" based references for this asset.
        /// This is mainly used for diagnostics/debugging 
        /// </summary>
        /// <returns></returns>
        public List<string> GetFileReferences() {
            // Verb files are de-duplicated, but the image path is appended without a duplicate
            // check, and it is stored as given rather than resolved.
            List<string> files = new List<string>();

            foreach (var verb in Content.Verbs) {
                string f = ResolveVerbReferenceAsFile(verb);

                if (!string.IsNullOrEmpty(f) && !files.Contains(f)) {
                    files.Add(f);
                }
            }

            if (!string.IsNullOrWhiteSpace(Image)) {
                files.Add(Image);
            }

            return files;
        }

        /// <summary>
        /// Given the passed action (verb), resolves and returns the associated reference
        /// If this can't be resolved, this method returns an empty string.  Additionally
        /// this method scans both the action's (verb) parameters as well as the
        /// containing assets parameters (action item parameters over-ride asset ones)
        /// </summary>
        /// <remarks>The retured path is OS-path specific</remarks>
        /// <param name="verb">Reference to the action to resolve</param>
        /// <param name="providerPath">(Optional) Path to the asset provider, to refine during search</param>
        /// <returns>Path to the file if foudn, otheriwse "" (empty string)</returns>
        public string ResolveVerbReferenceAsFile(AssetVerb verb, string providerPath = "") 
        {
            // Backslashes become '/' and one leading '/' is dropped, so "\contents\a.mp4" becomes
            // "contents/a.mp4". A leading '/' would make Path.Combine discard the base path.
            string refAsFile = verb.Reference.Replace("\\", "/");

            // Trim the leading '/'
            if (refAsFile.Length > 0 && refAsFile[0] == '/') {
                refAsFile = refAsFile.Substring(1);
            }

            // Some systems (camel-case!) are case sensitive
            if (AssetManager.ForceLowerCase == true) {
                // Lower-casing must happen before the existence checks, because File.Exists is
                // case sensitive on Android.
                refAsFile = refAsFile.ToLower();
            }

            string targetPath = "";

            // If provider path given, use this in the search
            if (!string.IsNullOrWhiteSpace(providerPath)) {
                // The provider path is tried before the asset's own Path, so a page-local copy
                // wins over the registered one.
                targetPath = System.IO.Path.Combine(providerPath, refAsFile);
                if (File.Exists(targetPath) == true) {
                    return targetPath;
                }
            }

            // Try with the registered path
            if (!string.IsNullOrWhiteSpace(Path)) {
                targetPath = System.IO.Path.Combine(Path, refAsFile);
                if (File.Exists(targetPath) == true) {
                    return targetPath;
                }
            }

            // All else has failed, return (empty) string
            return "";
        }

        /// <summary>
        /// This is used for debugging tooling
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(Id, "");            
        }

        /// <summary>
        /// Serialises the asset back into asset markup. newId replaces the id, and a non-empty
        /// rePath re-roots "/contents/..." references under it.
        /// </summary>
        public string ToString(string newId, string rePath)
        {
            // Build elements
            string elems = "";
            foreach (var keyAndValue in Content.Elements) {
                // Verbs are handled separately
                if (keyAndValue.Key.ToLower() == "verbs") {
                    continue;
                }

                string key = keyAndValue.Key;
                string value = keyAndValue.Value;

                // Re-write the ref path if we get one for rePath (where this script will be placed)
                if (!string.IsNullOrEmpty(rePath) && keyAndValue.Key.ToLower() == "ref" && value.Length > 10 && value.Substring(0, 10) == "/contents/") {
                    value = String.Format("{0}/{1}", rePath, value.Substring(10));
                }

                // Values go inside CDATA, so markup characters survive. A value containing "]]>"
                // would still end the section early.
                elems += String.Format("<{0}><![CDATA[{1}]]></{0}>\r\n", key, value);
            }

            // Append verbs
            elems += "<verbs>\r\n";
            foreach (AssetVerb verb in Content.Verbs) {
                elems += String.Format("<verb type=\"{0}\">\r\n", verb.Type);

                foreach (var keyAndValue in verb.Elements) {
                    elems += String.Format("<{0}><![CDATA[{1}]]></{0}>\r\n", keyAndValue.Key, keyAndValue.Value);
                }

                elems += "</verb>\r\n";
            }
            elems += "</verbs>\r\n";

            string imagePath = Image;

            if (!string.IsNullOrWhiteSpace(imagePath)) {
                // If this path has 'contents' in it, then re-write the path to copy locally
                int inx = imagePath.IndexOf("/contents/");

                if (inx >= 0) {
                    // Unlike "ref", the image path is matched anywhere, not only at the start, and
                    // is rewritten even when rePath is empty, giving "/x.png". For
                    // "img/contents/x.png" with rePath "out", the result is "out/x.png" and
                    // everything before "/contents/" is dropped.
                    imagePath = String.Format("{0}/{1}", rePath, imagePath.Substring(inx + 10));
                }
            }

            string imageFrame = "";
            // An empty image frame emits no attribute at all, rather than frame="...".
            if (ImageFrame != null && ImageFrame != Rectangle.Empty) {
                imageFrame = String.Format("frame=\"{0}\"", ImageFrame);
            }

            string renderFrame = "";
            if (Frame != null) {
                renderFrame = Frame.ToString();
            }

            string ret = String.Format(_assetTemplate, newId, renderFrame, imageFrame, imagePath, Content.Type, elems);
            return ret;
        }
    }
}
