/*
 * Base data for one item of module content: identifiers, paths, command buttons, hotspots, options
 * and tags, with image path lookup and slide preparation left for subclasses to override.
 */
using System.Collections.Generic;
using Cyvetix.ContentParsers;
using Cymetra;

namespace Cyvetix.Folio.Api
{
	public class ModuleItem : Disposable
	{
		public string PackageId { get; set; }
		
		public string ModuleType { get; set; }
		
		public string ModuleId { get; set; }
		
		public string Key { get; set; }
		
		public string Id { get; set; }
		
		public string Description { get; set; }
		
		public string ThumbPath { get; set; }
		
		public string PartialPath { get; set; }
		
		public List<CommandButton> Buttons { get; protected set; }
		
		public List<CommandHotspot> Hotspots { get; protected set; }
		
		public OptionsList Options = new OptionsList ();
		
		public TagsList Tags = new TagsList ();
		
		
		
		//
		// Constructors
		//
		public ModuleItem ()
		{
			// String fields start empty and Buttons and Hotspots start as empty lists, so callers
			// can append without null checks; PackageId, ModuleType, ModuleId and Key stay null.
			Id = "";
			Description = "";
			ThumbPath = "";
			PartialPath = "";
			Buttons = new List<CommandButton> ();
			Hotspots = new List<CommandHotspot> ();
		}
		
		public virtual string GetImagePath (ImagePathType type)
		{
			// Position defaults to "1".
			return GetImagePath (type, "1");
		}
		
		public virtual string GetImagePath (ImagePathType type, string position)
		{
			// Unhandled situation, be sure to override this method in extending classes to avoid empty paths
			return "";
		}
		
		public virtual void PrepareAsSlide (string position)
		{
			// This is implemented by extending classes only
		}
	}
}
