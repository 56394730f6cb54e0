using Cymetra.Assets;

namespace Cyvetix.Folio
{
    internal class Provider : IAssetPageProvider
    {
        private string _path;

        public Provider(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Jumps on the view on screen when it shows pages; otherwise nothing happens.
        /// </summary>
        public void JumpToPage(string pageId)
        {
            var viewer = Element as IAssetPageProvider;
            if (viewer != null)
            {
                viewer.JumpToPage(pageId);
            }
        }

        public object Element
        {
            get
            {
                // Read on every access rather than stored, so it follows whatever view is current.
                return AppManager.UI.CurrentView;
            }
        }

        public IAssetPage CurrentPage
        {
            // Each read builds a new page from the constructor's path, so callers get distinct
            // objects that all report the same content.
            get { return new AssetPage(_path); }
        }
    }

    /// <summary>
    /// The page that the view on screen shows; with no page on show the id and file are null,
    /// the type unknown and the size empty.
    /// </summary>
    internal class AssetPage : IAssetPage
    {
        private string _path;

        private static IAssetPage Shown
        {
            get
            {
                var viewer = AppManager.UI.CurrentView as IAssetPageProvider;
                return viewer == null ? null : viewer.CurrentPage;
            }
        }

        public AssetPage(string path)
        {
            _path = path;
        }

        public string Id
        {
            get { return Shown?.Id; }
        }

        public string ContentPath
        {
            // Returns the path exactly as passed in, null included.
            get { return _path; }
        }

        public string ContentFile
        {
            get { return Shown?.ContentFile; }
        }

        public PageContentType ContentType
        {
            get { return Shown?.ContentType ?? PageContentType.Unknown; }
        }

        public Cymetra.UI.Size ContentSize
        {
            get { return Shown?.ContentSize ?? Cymetra.UI.Size.Empty; }
        }

        public float ViewPortScale
        {
            get { return Shown?.ViewPortScale ?? 1f; }
        }
    }
}
