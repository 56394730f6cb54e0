/*
 * Declares the one entry point for picking a presentation, which reports back through a callback
 * taking a bool and an int.
 */
using System;

using Cyvetix.Folio;
using Cymetra;
using Cymetra.Interfaces;
using Cymetra.Validation;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;

namespace Cyvetix.Folio.Controllers
{
	public abstract class PresentationPickController
	{
		public abstract void Invoke (Action<bool,int> callback);
	}
}
