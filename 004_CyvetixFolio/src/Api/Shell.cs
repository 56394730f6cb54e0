/*
 * Root object for loaded content. It holds sections, modules, tag sets and assets in HashedLists
 * keyed by Id, plus themes and presentation, user and kiosk settings. GetSection and GetModule
 * search by Id, and HasStatusBar is stored through Settings rather than on the object.
 */
using System.Collections.Generic;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using System.Xml.Linq;
using System.Linq;
using Cymetra;
using Cymetra.Assets;
using Cymetra.UI;

namespace Cyvetix.Folio.Api
{
	public class Shell : ModuleItem
	{
		public Shell ()
		{
			Title = "";
			SubTitle = "";
			Identifier = "Unknown";
			Name = "FOLIO Sales System";
			Description = "Sales portfolio and content management system by Cyvetix";
			IconImage = null;
			
			WelcomeText = "";
			
			// Each key is read from Id when the item is added, so an Id changed afterwards is not
			// seen by Find.
			Sections = new HashedList<Section> (item => item.Id);
			Modules = new HashedList<Module> (item => item.Id);
			TagSets = new HashedList<TagSet> (item => item.Id);
			Assets = new HashedList<Asset> (item => item.Id);
			Themes = new List<Theme> ();
			CurrentTheme = new Theme ();
			PresentationSettings = new PresentationSettings ();
			UserSettings = new UserSettings ();
			KioskSettings = new KioskSettings ();
			
			HasBasket = false;
		}
		
		
		
		//
		// Properties
		//
		public string Path { get; set; }
		
		public XElement ContentXml { get; set; }
		
		// List of Sections
		public HashedList<Section> Sections { get; private set; }
		
		public HashedList<Module> Modules { get; private set; }
		
		// List of TagSets that can be applied to Tags throughout the shell
		public HashedList<TagSet> TagSets { get; private set; }
		
		public HashedList<Asset> Assets { get; private set; }
		
		public string Title { get; set; }
		
		public string SubTitle { get; set; }
		
		public string Name { get; set; }
		
		public string Identifier { get; set; }
		
		public Image IconImage { get; set; }
		
		public string WelcomeTextDateEntered { get; set; }
		
		public string WelcomeText { get; set; }
		
		public bool HasBasket { get; set; }
		
		public bool HasStatusBar
		{
			// Stored under the "Shell-HasStatusBar" key, with true passed as the default.
			get { return Settings.GetBool ("Shell-HasStatusBar", true); }
			set { Settings.SetBool ("Shell-HasStatusBar", value); }
		}
		
		public PresentationSettings PresentationSettings { get; private set; }
		
		public UserSettings UserSettings { get; private set; }
		
		public KioskSettings KioskSettings { get; private set; }
		
		public List<Theme> Themes { get; private set; }
		
		public Theme CurrentTheme { get; set; }
		
		
		
		//
		// Methods
		//
		public Section GetSection (string id)
		{
			// A linear scan that returns the first section with a matching Id, or null when none
			// matches.
			return 
				(from s in Sections
				where s.Id == id
				select s).FirstOrDefault ();
		}
		
		/// <summary>
		/// Only modules inside Sections are searched, not the Modules list; the first match in
		/// section order wins, and null means no match.
		/// </summary>
		public Module GetModule (string id)
		{
			// Look for modules by section
			foreach (var section in Sections)
			{
				foreach (var module in section.Modules)
				{
					if (module.Id == id)
					{
						return module;
					}
				}
			}
			
			return null;
		}
	}
}
