/*
 * Contract for a controller bound to one presentation: it exposes the presentation, whether
 * clipping is available and the current module view controller. The action commands take no
 * arguments except pinning.
 */
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Api {
    public interface IPresentationController {
        Presentation Presentation { get; }

        bool IsClippingAvailable { get; }

        ModuleViewController CurrentModuleViewController { get; }

        void PinPresentation(bool b);

        void InsertPresentationSlide();

        void EditPresentationSlide();

        void EditPresentationItems();

        void EditPresentation();

        void CopyPresentation();

        void DeletePresentation();

        void SharePresentation();

        void SendPresentation();
    }
}
