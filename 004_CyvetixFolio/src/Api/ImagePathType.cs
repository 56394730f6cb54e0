/*
 * Names five kinds of image path, from thumbnail to source.
 */
namespace Cyvetix.Folio.Api {
    public enum ImagePathType {
        Thumbnail,
        Full,
        Progressive,
        Slide,
        Source
    }
}
