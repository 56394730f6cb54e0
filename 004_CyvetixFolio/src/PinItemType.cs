/*
 * Four pin choices that combine one or all with slides or gallery.
 */
namespace Cyvetix.Folio {
    public enum PinItemType {
        OneToSlides,
        AllToSlides,
        OneToGallery,
        AllToGallery
    }
}
