/*
 * Gives handlers the current page and a way to jump between pages.
 */
namespace Cymetra.Assets
{
    public interface IAssetPageProvider
    {
        object Element { get; }

        void JumpToPage(string pageId);

        IAssetPage CurrentPage { get; }
    }
}
