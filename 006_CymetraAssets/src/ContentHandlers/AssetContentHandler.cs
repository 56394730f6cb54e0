using System;
using System.Linq;

using Cymetra.Interfaces;
using Cymetra.UI;

namespace Cymetra.Assets.ContentHandlers
{
    /// <summary>
    /// Base handler for asset content. It routes email and open verbs, and anything else is
    /// reported through completed as unhandled.
    /// </summary>
    public class AssetContentHandler
    {
        /// <summary>
        /// Handles this URI accordingly
        /// </summary>
        /// <param name="provider">The page provider interface, so senders can interact if necessary</param>
        /// <param name="asset">Asset definition to handle</param>
        /// <param name="verb">Specific action within this asset's definition</param>
        /// <param name="completed">Callback when the action is completed</param>
        public virtual void Run(IAssetPageProvider provider, Asset asset,  AssetVerb verb, Action<AssetResult> completed)
        {
            // Handle the 'action' stuff on the base, because this is common irrespective of the content type
            if (verb.Type == "email")
            {
                // The attachment is null here, so subclasses must supply the content themselves.
                HandleEmailVerb(provider, asset, verb, null, completed);
                return;
            } 
            else if (verb.Type == "open")
            {
                HandleOpenVerb(provider, asset, verb, null, completed);
                return;
            }

            // Not handled!
            if (completed != null)
                completed(AssetResult.FromError(String.Format("Unhandled action '{0}' for type '{1}' for asset id '{2}'", verb.Type, asset.Content.Type, asset.Id)));
        }

        /// <summary>
        /// Common method, called by all classes to resolve an action reference as a path to a file reference (eg. video or html page etc)
        /// </summary>
        /// <param name="provider">The asset provider interface for the current page</param>
        /// <param name="asset"></param>
        /// <param name="verb"></param>
        /// <returns></returns>
        public virtual string ResolveReferenceAsFile(IAssetPageProvider provider, Asset asset, AssetVerb verb)
        {
            // The current page's content path is searched first, then the asset's own Path.
            string providerPath = "";

            // Determine the path based upon content provider
            if ( provider.CurrentPage != null && !string.IsNullOrWhiteSpace(provider.CurrentPage.ContentPath))
            {
                providerPath = provider.CurrentPage.ContentPath;
            }

            // Try to construct a path to the target, or it's fallback content path
            return asset.ResolveVerbReferenceAsFile(verb, providerPath);
        }

        #region Verb Handlers

        // Handles the "save image" action (including web-based Images)
        // The image may be null if the user tries to save an offline image and the handler is based 
        // on ONLINE asset-types.
        public virtual void HandleSaveImageVerb(IAssetPageProvider provider, Asset asset, AssetVerb verb, Cymetra.UI.Image image, Action<AssetResult> completed)
        {
            AssetActions.SaveItem(image, completed);
        }

        // Handles the "print" action
        // The printItem should be an already initialized printer-friendly object, ready to print
        public virtual void HandlePrintVerb(IAssetPageProvider provider, Asset asset, AssetVerb verb, object printItem, Action<AssetResult> completed)
        {
            AssetActions.PrintItem(printItem, completed);
        }

        // Handles the "email" action
        public virtual void HandleEmailVerb(IAssetPageProvider provider, Asset asset, AssetVerb verb, EmailAttachment attachment, Action<AssetResult> completed)
        {
            // Sub-classes provide the specific asset content as the attachment
            AssetActions.EmailItem(provider.Element, "", asset.Title, "", attachment == null ? null : new EmailAttachment[] { attachment }, completed);
        }

        // Handles the "open" action for an arbitrary HTML-based asset
        public virtual void HandleOpenVerb(IAssetPageProvider provider, Asset asset, AssetVerb verb, string config, Action<AssetResult> completed)
        {
            // An empty config falls back to the verb's reference, which in turn may come from the
            // parent asset.
            if (string.IsNullOrEmpty(config))
            {
                config = verb.Reference;
            }

            PopupStyle popupStyle = PopupStyle.FullScreen;

            // "sheet" and "popup" in any letter case pick those styles. Anything else, including
            // the "full" default, opens full screen.
            var displayString = verb.GetElement("display", "full");
            switch (displayString.ToLower())
            {
                case "sheet":
                    popupStyle = PopupStyle.Sheet;
                    break;

                case "popup":
                    popupStyle = PopupStyle.Sized;
                    break;

                default:
                    break;
            }

            // These are only required when a size is explicitly specified
            string hAlign = verb.GetElement("halign", "center");
            string vAlign = verb.GetElement("valign", "middle");

            // These alignments are only used for sized popups, and are reset to center and middle
            // when no explicit size is given.
            HorizontalAlignment hAlignment = Parsing.TryParseHorizontalAlignment(hAlign);
            VerticalAlignment vAlignment = Parsing.TryParseVerticalAlignment(vAlign);

            // Tools are shown unless explicitly hidden
            bool showTools = verb.GetElement("tools", "") != "hidden";

            Size popupSize = Size.Empty;
            
            if (popupStyle == PopupStyle.Sized) {
                // Specific size
                popupSize = Parsing.TryParseSize(verb.GetElement("size", "0,0"));
                if (popupSize == Size.Empty) {
                    // Popop size from frame, but 2nd chance is a simple size
                    Rectangle popupFrame = Parsing.TryParseFrame(verb.GetElement("frame", "0,0,0,0"));
                    if (popupFrame == Rectangle.Empty) {
                        // This is the original author's ratio's for screen widths #bad_practice
                        float width = Device.BoundsForOrientation(Orientation.Portrait).Height;
                        popupSize = new Size(width, (float)(width * 0.8));
                    }
                    else {
                        popupSize = new Size(popupFrame.Width, popupFrame.Height);
                    }

                    // Default to middle/centre
                    hAlignment = HorizontalAlignment.Center;
                    vAlignment = VerticalAlignment.Middle;
                }

                // Add a tools bar height (near bottom) - this gets over-written by the 'Display' methods if the toolbar is turned off
                if (showTools == true) {
                    // Adds 44 for the toolbar, e.g. a 400 by 300 popup becomes 400 by 344 when
                    // tools are shown.
                    popupSize.Height += 44;
                }
            }

            // The type is checked after the layout is parsed but before any popup is created, so
            // unsupported types never open a view.
            if (!AssetManager.IsHandledType(asset.Content.Type))
            {
                if (completed != null)
                    completed(AssetResult.FromError(String.Format("Unhandled action '{0}' for type '{1}' for asset id '{2}'", verb.Type, asset.Content.Type, asset.Id)));
                return;
            }

            // Open as popup to show this video
            Popup popup = new Popup();
            // Params.Add is called once per key, and "background" is added only when the verb
            // defines it. The display view reads these string values.
            popup.Params.Add("type", asset.Content.Type);
            popup.Params.Add("config", config);
            popup.Params.Add("title", asset.Content.GetElement("title", asset.Title ?? ""));

            popup.Params.Add("tools", showTools.ToString().ToLower());
            popup.Params.Add("halign", hAlign);
            popup.Params.Add("valign", vAlign);
            popup.Params.Add("inset", verb.GetElement("inset", "true"));

            // Optional background
            if (verb.Elements.ContainsKey("background"))
            {
                popup.Params.Add("background", verb.GetElement("background", ""));
            }
            
            // Widths may not always be specified
            if (popupSize != Size.Empty)
            {
                popup.Params.Add("width", popupSize.Width.ToString());
                popup.Params.Add("height", popupSize.Height.ToString());
                // A size is passed only for sized popups. Sheet and full-screen styles open with
                // their own dimensions and empty width and height params.
                popup.Open(AssetManager.DisplayViewType, provider.Element, popupStyle, popupSize, hAlignment, vAlignment);
            }
            else {
                popup.Params.Add("width", "");
                popup.Params.Add("height", "");
                popup.Open(AssetManager.DisplayViewType, provider.Element, popupStyle);
            }

            // Success is reported once the popup has been opened, not when it is closed.
            if (completed != null)
                completed(AssetResult.FromSuccess());
        }
        #endregion
    }

}
