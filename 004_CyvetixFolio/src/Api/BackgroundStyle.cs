/*
 * Defines three named background style values; no behavior is attached to them here.
 */
namespace Cyvetix.Folio.Api {
    public enum BackgroundStyle {
        Normal,
        Floating,
        Shifting
    }
}
