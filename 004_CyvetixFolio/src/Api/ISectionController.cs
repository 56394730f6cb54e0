/*
 * Contract for any controller that exposes the Section it holds.
 */
using Cyvetix.Folio;

namespace Cyvetix.Folio.Api {
    public interface ISectionController {
        Section Section { get; }
    }
    
}
