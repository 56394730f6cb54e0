/*
 * A ModuleItem that groups Modules under a title, subtitle, image and background, with switches
 * for basket, tabs and caption.
 */
using System.Collections.Generic;
using Cymetra;

namespace Cyvetix.Folio.Api
{
	public class Section : ModuleItem
	{
		//
		// Properties
		//
		public int Order { get; set; }
		
		public string Title { get; set; }
		
		public string SubTitle { get; set; }
		
		public string ImagePath { get; set; }
		
		public BackgroundConfig Background { get; private set; }
		
		public bool EnableBasket { get; set; }
		
		public bool EnableTabs { get; set; }
		
		public bool EnableCaption { get; set; }
		
		public List<Module> Modules { get; private set; }
		
		
		
		//
		// Constructors
		//
		public Section ()
		{
			Title = "";
			SubTitle = "";
			Modules = new List<Module> ();
			Background = new BackgroundConfig ();
			// Basket, tabs and caption start enabled; Order starts at 0 and ImagePath at null.
			EnableBasket = true;
			EnableTabs = true;
			EnableCaption = true;
		}
	}
}
