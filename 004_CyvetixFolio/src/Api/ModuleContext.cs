using System;

namespace Cyvetix.Folio.Api
{
	public class ModuleContext
	{
	}
}
