/*
 * Contract for a holder that inserts or updates a CustomSlide.
 */
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Presentations {
    public interface ICustomSlideContainer {
        
        void InsertItem(CustomSlide slide);

        void UpdateItem(CustomSlide slide);

    }

}
