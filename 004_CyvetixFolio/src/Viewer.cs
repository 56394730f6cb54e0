using System;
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

        public void JumpToPage(string pageId)
        {
            throw new NotImplementedException();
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

    internal class AssetPage : IAssetPage
    {
        private string _path;

        public AssetPage(string path)
        {
            _path = path;
        }

        public string Id
        {
            get { throw new NotImplementedException(); }
        }

        public string ContentPath
        {
            // Returns the path exactly as passed in, null included.
            get { return _path; }
        }

        public string ContentFile
        {
            get { throw new NotImplementedException(); }
        }

        public PageContentType ContentType
        {
            get { throw new NotImplementedException(); }
        }

        public Cymetra.UI.Size ContentSize
        {
            get { throw new NotImplementedException(); }
        }

        public float ViewPortScale
        {
            get { throw new NotImplementedException(); }
        }
    }
}
