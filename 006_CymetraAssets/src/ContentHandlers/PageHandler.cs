/*
 * Acts on the whole current page: open may jump to a referenced page, and email, save and print
 * render the full page to an image via RegionHandler.
 */
using System;
using Cymetra.Assets;
using Cymetra.UI;

namespace Cymetra.Assets.ContentHandlers
{
    public class PageHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            if (verb.Type == "open")
            {
                // display defaults to full; only jump, compared case-insensitively, navigates, and
                // open never reaches the base handler.
                var display = verb.GetElement("display", "full");

                if (display.ToLower() == "jump")
                {
                    provider.JumpToPage(verb.Reference);

                    if (completed != null)
                        completed(AssetResult.FromSuccess(""));
                }

                return;
            }

            // A rectangle from the origin to ContentSize covers the whole page; null means the
            // page is neither Image nor Pdf.
            var img = RegionHandler.GetPageRegionAsImage(provider, new Rectangle(Point.Empty, provider.CurrentPage.ContentSize));

            if (img == null)
            {
                base.Run(provider, asset, verb, completed);
                return;
            }

            if (verb.Type == "email")
            {
                // Either side above 800, e.g. 1200x600, triggers Fit into 800x800; 800x800 itself
                // passes unchanged.
                if (img.Size.Width > 800 || img.Size.Height > 800)
                {
                    img = img.Fit(new Size(800, 800));
                }

                HandleEmailVerb(provider, asset, verb, EmailAttachment.FromImage(img, "image.png"), completed);
            }
            else if (verb.Type == "save")
            {
                HandleSaveImageVerb(provider, asset, verb, img, completed);
            }
            else if (verb.Type == "print")
            {
                HandlePrintVerb(provider, asset, verb, img, completed);                    
            }
            else
                base.Run(provider, asset, verb, completed);
        }
    }
}
