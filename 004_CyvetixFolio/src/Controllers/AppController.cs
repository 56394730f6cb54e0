/*
 * Declares the abstract app-level controller that UIManager builds through the registry to route
 * navigation and expose the current view.
 */
using System;
using Cymetra;
using Cymetra.And.Viewer;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace Cyvetix.Folio.Controllers
{
    public abstract class AppController
    {
        public abstract void OnLoadModuleDefinitions();
        public abstract void OnNavigate(System.Uri url);
        public abstract object CurrentView { get; }
    }
}
