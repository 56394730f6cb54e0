/*
 * Base for loaders that turn a Module into its list of ModuleItems. GetItems sends a
 * PresentationModule to LoadAsPresentation, which reads and resolves the presentation's stored
 * items, and sends every other module to the subclass's LoadItems. Subclasses also get helpers for
 * XML tags and commands, thumbnail resolution, and an optional processing step that
 * SupportsProcessing detects by reflection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Parsers;
using Cyvetix.Folio.Stores;
using System.Xml.Linq;
using System.IO;
using System.Linq;

namespace Cyvetix.Folio.Api
{
	public abstract class ModuleItemRepository : ParserBase
	{
		private Module _currentModule;
		
		public ModuleItemRepository ()
		{
		}
		
		protected abstract List<ModuleItem> LoadItems (Module module);
		
		protected abstract ModuleItem GetDefaultItem (Module module);
		
		
		public List<ClassT> GetItems <ClassT> (Module module) where ClassT:ModuleItem
		{
			// Each item is cast with as, so any item not of type ClassT becomes a null entry
			// rather than an exception.
			var results = 
				from item in GetItems (module)
				select item as ClassT;
			return results.ToList ();
		}
		
		public List<ModuleItem> GetItems (Module module)
		{
			// Sanity
			if (module == null)
			{
				throw new Exception ("Module reference is invalid, could not get module items");
			}
			
			// Module is presentation?
			if (module.GetType () == typeof (PresentationModule))
			{
				return LoadAsPresentation (module as PresentationModule);
			}
			else
			{
				return LoadItems (module);
			}
		}
		
		public List<ModuleItem> LoadAsPresentation (PresentationModule module)
		{
			// Create the collection
			var results = new List<ModuleItem> ();
			
			// Build a presentation from any slides that the module contains
			if (module.Type == "slides")
			{
				using (var presentationItems = new PresentationItems ())
				{
					// Only slides are read, in Order; when the fix-up below returns true, the
					// query is rebuilt and read again so the loop sees the updated order.
					var items = 
						from i in presentationItems.GetByPresentationIdComposable (module.Presentation.ID)
						where i.IsSlide
						orderby i.Order
						select i;
					
					// Fix the ordering in the presentation if needed
					if (presentationItems.FixupOrdersForPresentationItemsByType (items, "slides"))
					{
						// Get the items ordered correctly
						items = 
							from i in presentationItems.GetByPresentationIdComposable (module.Presentation.ID)
							where i.IsSlide
							orderby i.Order
							select i;
					}
					
					// Build the list
					foreach (var item in items)
					{
						var toAdd = AppManager.Modules.ResolvePresentationItem (item, true);
						// Items that resolve to null are skipped; the rest are wrapped with their
						// slide position and order.
						if (toAdd != null)
						{
							results.Add (new PresentationModuleItem (toAdd, item.ModuleItemPosition, item.Order));
						}
					}
				}
			}
			else
			{
				using (var presentationItems = new PresentationItems ())
				{
					// Non-slide items whose ModuleType equals this module's Type are handled the
					// same way, but added as resolved, without the PresentationModuleItem wrapper.
					var items = 
						from i in presentationItems.GetByPresentationIdComposable (module.Presentation.ID)
						where !i.IsSlide && i.ModuleType == module.Type
						orderby i.Order
						select i;
					
					// Fix the ordering in the presentation if needed
					if (presentationItems.FixupOrdersForPresentationItemsByType (items, module.Type))
					{
						// Get the items ordered correctly
						items = 
							from i in presentationItems.GetByPresentationIdComposable (module.Presentation.ID)
							where !i.IsSlide && i.ModuleType == module.Type
							orderby i.Order
							select i;
					}
					
					// Build the list
					foreach (var item in items)
					{
						results.Add (AppManager.Modules.ResolvePresentationItem (item, true));
					}
				}
			}
			
			return results;
		}
		
		public ModuleItem GetDefaultItem ()
		{
			// Subclasses' GetDefaultItem(Module) must accept a null module, since this overload
			// passes one.
			return GetDefaultItem (null);
		}
		
		
		
		//
		// Processing
		// 
		protected virtual bool ProcessItems (Module module, ref ProcessingStatus status)
		{
			// Default processing writes a status change of 100 and returns true.
			status.WriteStatusChange (100);
			return true;
		}
		
		public bool Process (Module module, ref ProcessingStatus status)
		{
			return ProcessItems (module, ref status);
		}
		
		/// <summary>
		/// True for a repository type that overrides ProcessItems.
		/// </summary>
		public static bool SupportsProcessing (Type classType)
		{
			// Looks up the non-public instance ProcessItems as seen from classType; when a
			// subclass overrides it, DeclaringType is that subclass rather than
			// ModuleItemRepository, giving true.
			var method = classType.GetMethod ("ProcessItems", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			return method != null && method.DeclaringType != typeof (ModuleItemRepository);
		}
		
		// Utilities
		public void GatherTagsForItem (XElement itemNode, ModuleItem item)
		{
			if (itemNode != null && item != null)
			{
				foreach (var node in TryParseItems (itemNode, "tags", false))
				{
					// Load the category string
					string currentSet = LoadAttribute (node, "set", true, "");
					
					string tagList = node.Value;
					if (!string.IsNullOrEmpty (tagList))
					{
						// We support comma delimeted tags. Split up the input
						string[] items = tagList.Split (new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
						for (int i = 0; i < items.Length; i++)
						{
							item.Tags.Add (currentSet, items[i].Trim ());
						}
					}
				}
			}
		}
		
		protected void LoadCommands (XElement itemNode, string Id, string Path, ModuleItem item)
		{
			// Get buttons
			var buttonParser = new CommandButtonParser ();
			var commands = new List<CommandButton> ();
			buttonParser.LoadFromXml (itemNode, Id, Path, true, ref commands);
			// Parsed buttons and hotspots are appended, so anything already on the item is kept.
			item.Buttons.AddRange (commands);
			
			// Get the hotspots
			var hotspotParser = new CommandHotspotParser ();
			var hotspots = new List<CommandHotspot> ();
			hotspotParser.LoadFromXml (itemNode, Id, Path, true, ref hotspots);
			item.Hotspots.AddRange (hotspots);
		}
		
		protected string ResolveThumbnail (string thumb, string full, bool required = false)
		{
			// Prefer any assigned thumbnail, but make sure it exists if so ...
			var result = thumb;
			if (string.IsNullOrEmpty (result) || !File.Exists (result))
			{
				// Make up a new thumbnail
				var i = full.LastIndexOf ('/');
				if (i >= 0)
				{
					// Example: full "media/a/pic.jpg" becomes "media/a/thumbs/pic.jpg"; when full
					// has no '/', result is left as thumb.
					result = full.Substring (0, i) + "/thumbs" + full.Substring (i);
				}
				
				// Still no thumbnail? Report the lack of thumbnail
				if (string.IsNullOrEmpty (result) || !File.Exists (result))
				{
					// The full image path is returned in place of a missing thumbnail; a warning
					// is written only when required is true, with the module path stripped once
					// TrackParsingBegin(Module) has set it.
					if (required)
					{
						string modulePath = "";
						if (_currentModule != null)
						{
							modulePath = _currentModule.Path;
						}
						Diagnostics.WriteWarning ("Missing thumbnail for '{0}'", string.IsNullOrEmpty (modulePath) ? full : full.Replace (modulePath, ""));
					}
					result = full;
				}
			}
			
			return result;
		}
		
		protected void TrackParsingBegin (Module module)
		{
			// Kept for ResolveThumbnail's warnings until the next call here.
			_currentModule = module;
			
			TrackParsingBegin ("Module " + _currentModule.Section + "/" + _currentModule.Id);
		}
	}
}
