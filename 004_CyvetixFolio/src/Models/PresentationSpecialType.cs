/*
 * Presentation kinds; passing None to Presentations.GetBySession turns off its type filter.
 */
namespace Cyvetix.Folio.Models {
    public enum PresentationSpecialType {
        None,
        SessionFavorites,
        SessionIntro,
        SessionOther
    }

}
