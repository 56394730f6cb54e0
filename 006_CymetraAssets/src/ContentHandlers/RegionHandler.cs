/*
 * Cuts a region out of the current page image and routes it through the verb helpers. Run crops
 * the asset's own frame, and GetPageRegionAsImage does the same for any rectangle. Both multiply
 * page coordinates by ViewPortScale, map them to image pixels with ScaleRectForCropping, crop,
 * then resize the result back to the requested size. Pages that are neither Image nor Pdf yield no
 * image.
 */
using System;
using System.Linq;
using Android.Views;
using Cymetra.UI;
using Rectangle = Cymetra.UI.Rectangle;

namespace Cymetra.Assets.ContentHandlers
{
    public class RegionHandler : AssetContentHandler
    {
        public override void Run(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
        {
            var page = provider.CurrentPage;
            UI.Image img = null;

            // Only Image and Pdf pages, including their enum aliases, have a content file to crop;
            // other types leave img null.
            switch (page.ContentType)
            {
                case PageContentType.Image:
                case PageContentType.Pdf:
                    img = Cymetra.UI.Image.FromFile(page.ContentFile);

                    var rect = new Rectangle(asset.Content.Frame.X * page.ViewPortScale,
                                             asset.Content.Frame.Y * page.ViewPortScale,
                                             asset.Content.Frame.Width * page.ViewPortScale,
                                             asset.Content.Frame.Height * page.ViewPortScale);

                    // ContentSize.Width is the reference width, so a bitmap rendered at twice that
                    // width doubles every crop coordinate.
                    img = img.Crop(ScaleRectForCropping(page.ContentSize.Width, img, rect));
                    img = img.Scale(asset.Content.Frame.Size);
                    break;
            }

            // Non-image pages and crops with no area both end here with an error rather than
            // reaching a verb.
            if (img == null || img.Size == Size.Empty)
            {
                completed(AssetResult.FromError("Selected region contains no data, ignoring request"));
                return;
            }

            if (verb.Type == "open")
            {
                // open receives the image bytes as a base64 string rather than as a file.
                byte[] baseData = img.ToByteArray();

                var base64 = Convert.ToBase64String(baseData.ToArray());
                HandleOpenVerb(provider, asset, verb, base64, completed);
            }
            else if (verb.Type == "email")
            {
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

        /// <summary>
        /// scale is the bitmap width over the reference width, e.g. a bitmap of 2000 and a width of
        /// 1000 give 2, turning (10,20,100,50) into (20,40,200,100); equal widths keep scale 1.
        /// </summary>
        static Rectangle ScaleRectForCropping(float width, UI.Image image, Rectangle rect)
        {
            float scale = 1f;

            if (image.Size.Width != width)
            {
                scale = (float)image.Size.Width / width;
            }
            
            return new Rectangle(rect.X * scale, rect.Y * scale, rect.Width * scale, rect.Height * scale);
        }

        /// <summary>
        /// Uses the inverse ratio, width over bitmap width, e.g. a width of 500 and a bitmap of
        /// 1000 give 0.5, so size (200,100) becomes (100,50).
        /// </summary>
        public static Size ScaleSizeForWidth(float width, UI.Image image, Size size)
        {
            float scale = 1f;

            if (image.Size.Width != width)
            {
                scale = width / image.Size.Width;
            }

            return new Size(size.Width * scale, size.Height * scale);
        }

        /// <summary>
        /// Returns null for pages other than Image or Pdf; PageHandler then falls back to the base
        /// handler.
        /// </summary>
        public static UI.Image GetPageRegionAsImage(IAssetPageProvider provider, Rectangle rect)
        {
            var page = provider.CurrentPage;
            UI.Image img = null;

            switch (page.ContentType)
            {
                case PageContentType.Image:
                case PageContentType.Pdf:
                    img = Cymetra.UI.Image.FromFile(page.ContentFile);

                    var r1 = new Rectangle(rect.X * page.ViewPortScale,
                                             rect.Y * page.ViewPortScale,
                                             rect.Width * page.ViewPortScale,
                                             rect.Height * page.ViewPortScale);

                    img = img.Crop(ScaleRectForCropping(page.ContentSize.Width, img, r1));
                    img = img.Scale(rect.Size);
                    break;
            }

            return img;
        }
    }
}
