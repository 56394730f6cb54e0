/*
 * Dispatches image verbs: open goes through WebsiteHandler, while email, save and print each load
 * the resolved file as an image and hand it to the matching base helper; other verbs fall back to
 * the base handler.
 */
using System;
using System.IO;
using Android.Net;
using Cymetra.UI;

namespace Cymetra.Assets.ContentHandlers
{
    public class ImageHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            var filename = ResolveReferenceAsFile(provider, asset, verb);

            if (verb.Type == "open")
            {
                var handler = new WebsiteHandler();
                handler.Run(provider, asset, verb, completed);
            }
            else if (verb.Type == "email")
            {
                var img = Cymetra.UI.Image.FromFile(filename);
                // Only the last path segment names the attachment, e.g. a path ending in photo.jpg
                // gives photo.jpg.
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
                // The file is loaded afresh here rather than shared with other branches.
                HandlePrintVerb(provider, asset, verb, UI.Image.FromFile(filename), completed);
            }
            else
                base.Run(provider, asset, verb, completed);
            
        }
    }
}
