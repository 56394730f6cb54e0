/*
 * Dispatches document verbs: open hands the asset to WebsiteHandler, email and save load the
 * resolved file as an image, and unlisted verbs fall through to the base handler.
 */
using System;
using System.IO;
using Android.Net;
using Cymetra.UI;

namespace Cymetra.Assets.ContentHandlers
{
    public class DocumentHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            var filename = ResolveReferenceAsFile(provider, asset, verb);

            if (verb.Type == "open")
            {
                // WebsiteHandler resolves the reference again itself, so the filename computed
                // above is not passed on.
                var handler = new WebsiteHandler();
                handler.Run(provider, asset, verb, completed);
            }
            else if (verb.Type == "email")
            {
                var img = Cymetra.UI.Image.FromFile(filename);
                // The attachment keeps only the file's own name, e.g. a path ending in report.png
                // gives report.png.
                var name = new FileInfo(filename).Name;

                HandleEmailVerb(provider, asset, verb, EmailAttachment.FromImage(img, name), completed);
            }
            else if (verb.Type == "save")
            {
                var img = Cymetra.UI.Image.FromFile(filename);
                HandleSaveImageVerb(provider, asset, verb, img, completed);
            }
            else if (verb.Type == "print")
            {
                return;
            }
            else
                base.Run(provider, asset, verb, completed);
            
        }
    }
}
