using System;
using System.Collections.Generic;
using System.Linq;

using Cymetra;
using Cymetra.Assets.ContentHandlers;
using Cymetra.Interfaces;
using Cymetra.UI;

namespace Cymetra.Assets
{
    /// <summary>
    /// Represents a management class to handle an and all assets per groupings
    /// </summary>
    public class AssetManager: IDisposable
    {
        // Normal colours
        static public Color HiliteColor { 
            get {return _hiliteColor;} 
            set {
                // Assigning null restores the default green, so the getter never returns null.
                if (value == null) {
                    _hiliteColor = Color.FromRGB(106, 169, 49); // HTML web-green
                }
                else {
                    _hiliteColor = value;
                }
            }
        }
        static public Color CaptionColor {
            get { return _captionColor; }
            set
            {
                if (value == null) {
                    // Alpha 153 of 255 gives about 60% opacity.
                    _captionColor = Color.FromRGBA(0, 0, 0, 153);   // 60% black
                }
                else {
                    _captionColor = value;
                }
            }
        }

        static private Color _hiliteColor = Color.FromRGB(106, 169, 49);
        static private Color _captionColor = Color.FromRGBA(0, 0, 0, 153);
        /// <summary>
        /// Holds the only popup menu created by this class, so opening a new menu closes the
        /// previous one.
        /// </summary>
        static private IPopupMenu _currentPopup = null;

        /// <summary>
        /// Gets or sets a value to force the images to be lower case only
        /// You will use this when your images are stored in a case-sensitive system,
        /// and you get reference errors.
        /// </summary>
        public static bool ForceLowerCase { get { return _forceLowerCase; } set { _forceLowerCase = value; } }
        static private bool _forceLowerCase = false;

        /// <summary>
        /// Dispose of this class
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Call this method when you want to active an action (as defined in a page)
        /// </summary>
        /// <remarks>IMPORTANT: You need to call the ContentsProvider.PageLoaded() method
        /// when loading a new page, and the ContentsProvider.PageUnloaded() method when unloading a page</remarks>
        /// <param name="provider">The page provider interface, so senders can interact if necessary</param>
        /// <param name="asset">Asset definition to handle</param>
        /// <param name="completed">(Optional) Callback to indicate when the message is completed</param>
        public void HandleAssetVerb(IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed) 
        {
            if (verb == null) {
                return;
            }

            if (asset.RequiresNetwork) {
                // Reachability is tested against one fixed host whatever the asset type, so an
                // asset whose content is hosted elsewhere is still treated as online or offline by
                // that host.
                if (Network.Reachability.IsHostReachable("www.youtube.com") == false) {
                    // Handle this specific display type
                    if (completed != null) {
                        completed(AssetResult.FromError("Viewing that requires an internet connection, which you don't currently have."));
                    }
                    return;
                }
            }

            // Hooks are asked first, then the built-in type switch. Unknown types fall back to
            // NullHandler.
            var handler = GetHandler(asset.Content.Type);
            handler.Run(provider, asset, verb, completed);
        }

        /// <summary>
        /// Displays a single or multi-choice selection menu for the specified tap-region .. if more than 1 option is available
        /// If only 1 choice, this immediately calls the callback to bypass the menu.
        /// </summary>
        /// <param name="barItem"></param>
        /// <param name="asset"></param>
        /// <param name="arrowDirection"></param>
        /// <param name="callback"></param>
        public void HandleAssetClick(Button barItem, Asset asset, PopoverArrowDirection arrowDirection, Action<AssetClickResult> callback)
        {
            // Show another menu, to ask user which action to perform
            if (asset.Content.Verbs.Count > 1) {
                // Show new new menu each time, becuase the content may have changed
                var popupMenu = GetNewPopupMenu();

                // Verbs are matched back by Title, so two verbs sharing a title always resolve to
                // the first of them.
                popupMenu.SetItems(asset.Content.Verbs.Select(v => new MenuItem(v.Title)).ToList());
                popupMenu.Show(barItem, arrowDirection, (MenuItem item) =>
                {
                    AssetVerb verb = null;

                    if (item != null) {
                        // First() throws if no verb has the title, which can happen if Verbs
                        // changes while the menu is open.
                        verb = asset.Content.Verbs.Where(v => v.Title == item.Title).First();
                    }

                    if (callback != null) {
                        callback(new AssetClickResult(asset, verb));
                    }
                });
            }
            else if (asset.Content.Verbs.Count > 0) {
                // Callback if we can't find something
                if (callback != null) {
                    // Executes the first (and only) verb
                    callback(new AssetClickResult(asset, asset.Content.Verbs.First()));
                }
            }
        }

        public void HandleAssetClick(object view, Asset asset, Rectangle frame, PopoverArrowDirection arrowDirection, Action<AssetClickResult> callback)
        {
            // Same rules as the button overload, but the menu is anchored to a frame within the
            // view. With no verbs, the callback is never called.
            if (asset.Content.Verbs.Count > 1) {
                // Show new new menu each time, becuase the content may have changed
                var popupMenu = GetNewPopupMenu();

                popupMenu.SetItems(asset.Content.Verbs.Select(v => new MenuItem(v.Title)).ToList());
                popupMenu.Show(view, frame, arrowDirection, (MenuItem item) => {
                    AssetVerb verb = null;

                    if (item != null) {
                        verb = asset.Content.Verbs.Where(v => v.Title == item.Title).First();
                    }

                    if (callback != null) {
                        callback(new AssetClickResult(asset, verb));
                    }
                });
            }
            else if (asset.Content.Verbs.Count > 0) {
                // Callback if we can't find something
                if (callback != null) {
                    callback(new AssetClickResult(asset, asset.Content.Verbs.First()));
                }
            }
        }

        public void HandleAssetSeeAlsoClick(object view, Asset[] assets, Rectangle frame, PopoverArrowDirection arrowDirection, Action<AssetClickResult> callback)
        {
            if (assets != null && assets.Length > 0) {
                // Calcualte maximum popup menu width
                float maxPopupWidth = 200;
                List<MenuItem> items = new List<MenuItem>();
                foreach (var asset in assets) {
                    if (asset.HasSeeAlsos) {
                        foreach (var verb in asset.Content.Verbs) {
                            if (verb.IsSeeAlso) {
                                // The item key is the asset Id and is used to find the asset
                                // again. Assets sharing an Id resolve to the first of them.
                                items.Add(new MenuItem(verb.SeeAlsoTitle, asset.Id));

                                Size textSize = new Size(300, 44);
                                maxPopupWidth = Math.Max(maxPopupWidth, textSize.Width + 50);
                            }
                        }
                    }
                }

                var popupMenu = GetNewPopupMenu();
                popupMenu.MinWidth = maxPopupWidth;
                popupMenu.SetItems(items.ToArray());
                popupMenu.Show(view, frame, arrowDirection, (MenuItem item) => {
                    AssetClickResult result = null;
                    if (item != null) {
                        // Lookup asset for this item
                        Asset asset = assets.Where(a => a.Id == item.Key).First();

                        // Lookup verb for this by title
                        foreach (var verb in asset.Content.Verbs) {
                            // When several see-also verbs share a title, the last match wins. A
                            // tap with no match gives a null result.
                            if (verb.IsSeeAlso && verb.SeeAlsoTitle == item.Title) {
                                // Found
                                result = new AssetClickResult(asset, verb);
                            }
                        }
                    }

                    if (callback != null) {
                        callback(result);
                    }
                });
            }
        }

        /// <summary>
        /// Dismisses and disposes any earlier menu before creating the next, so at most one menu
        /// from this class exists at a time.
        /// </summary>
        private static IPopupMenu GetNewPopupMenu() {
            // Dispose of any existing
            if (_currentPopup != null) {
                if (_currentPopup.IsDisplayed == true) {
                    _currentPopup.Dismiss(true);
                }

                _currentPopup.Dispose();
                _currentPopup = null;
            }

            _currentPopup = Factory.CreatePopupMenu();
            return _currentPopup;
        }

        
        private static AssetContentHandler GetHandler(string type)
        {
            // Hooks run in registration order and the first non-null handler wins, so a hook can
            // override a built-in type.
            foreach (var hookFunc in _hooks)
            {
                AssetContentHandler h = hookFunc(type);
                if (h != null)
                {
                    return h;
                }
            }
            
            // Determine the type of handler we need
            switch (type)
            {
                // Both "youtube" and "html" get the base handler, which handles only email and
                // open verbs.
                case "youtube":
                    return new AssetContentHandler();

                case "website":
                    return new WebsiteHandler();

                case "html":
                    return new AssetContentHandler();

                case "image":
                    return new ImageHandler();

                case "region":
                    return new RegionHandler();

                case "document":
                    return new DocumentHandler();

                case "page":
                    return new PageHandler();

                case "audio":
                    return new AudioHandler();

                default:
                    return new NullHandler();
            }
        }

        /// <summary>
        /// Builds a handler just to test its type. Any registered hooks are called as a side
        /// effect.
        /// </summary>
        public static bool IsHandledType(string type)
        {
            var handler = GetHandler(type);
            if (typeof(NullHandler) == handler.GetType())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// (Optional) Stores the predefined class for a display page
        /// </summary>
        public static Type DisplayViewType { get; private set; }

        /// <summary>
        /// Static and never cleared, so hooks stay registered for the life of the process.
        /// </summary>
        private static List<Func<string, AssetContentHandler>> _hooks = new List<Func<string, AssetContentHandler>>();

        /// <summary>
        /// Registers a user-provider hook method that responds with a user-provided handler 
        /// for the passed asset content type
        /// </summary>
        /// <param name="hookFunction">Hook function to register</param>
        public static void RegisterHook(Func<string, AssetContentHandler> hookFunction)
        {
            if (hookFunction != null)
            {
                _hooks.Add(hookFunction);
            }
        }

        public static void RegisterDisplayViewType(Type displayViewType)
        {
            DisplayViewType = displayViewType;
        }
    }
}
