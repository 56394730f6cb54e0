/*
 * Page description that handlers use to load, size and scale page content.
 */
using Cymetra.UI;

namespace Cymetra.Assets
{
    public enum PageContentType
    {
        Unknown, Image, Html, Pdf,
        /// <summary>
        /// The aliases share values, so Native and BuiltIn pages match case Pdf.
        /// </summary>
        BuiltIn = Pdf, Native = Pdf, ContentImage = Image
    }

    public interface IAssetPage
    {
        string Id { get; }
        string ContentPath { get; }
        string ContentFile { get; }
        PageContentType ContentType { get; }
        Size ContentSize { get; }
        float ViewPortScale { get; }
    }
}
