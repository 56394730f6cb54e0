/*
 * Turns a relative reference into a file URL when the file exists, stores the result as the
 * asset's ref element, then lets the base handler act on it.
 */
using System;
using System.IO;

namespace Cymetra.Assets.ContentHandlers
{
    public class WebsiteHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            var reference = verb.Reference;

            if (reference.IndexOf("://") == -1)
            {
                var filename = ResolveReferenceAsFile(provider, asset, verb);

                if (string.IsNullOrEmpty(filename))
                {
                    // Without a resolved file, the raw reference is tried with backslashes turned
                    // into slashes, e.g. docs\a.html becomes docs/a.html.
                    filename = verb.Reference.Replace("\\", "/");
                }

                if (File.Exists(filename))
                {
                    var url = Url.FromFilename(filename);
                    reference = url.ToString();
                }
            }

            asset.Content.Elements["ref"] = reference;
            base.Run(provider, asset, verb, completed);
        }
    }
}
