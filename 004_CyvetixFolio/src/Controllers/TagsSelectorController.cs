/*
 * Abstract entry point that a platform subclass implements to run tag selection for a module
 * context and then call back.
 */
using System;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Controllers
{
    public abstract class TagsSelectorController
	{
        public TagsSelectorController()
        {
        }

        public abstract void Invoke(ModuleContext moduleContext, Action callback);
	}
}
