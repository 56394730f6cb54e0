/*
 * Abstract description of a module type: subclasses give its type string and its singular and
 * plural names, and create view controllers for normal and presentation modules plus its item
 * repository.
 */
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Presentations;
using System.Diagnostics.CodeAnalysis;
using Cymetra.Assets;
using Cymetra.Loggr;

namespace Cyvetix.Folio.Api
{
	public abstract class ModuleDefinition
	{
		public ModuleDefinition ()
		{
		}
		
		public abstract ModuleViewController LoadViewController (Module module);
		
		public abstract ModuleViewController LoadPresentationViewController (PresentationModule module);
		
		public abstract ModuleItemRepository LoadItemRepository ();
		
		public abstract string Type { get; }
		
		public abstract string Name { get; }
		
		public abstract string NamePlural { get; }
	}
}
