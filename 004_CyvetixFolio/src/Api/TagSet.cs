/*
 * A named tag set with its default tags and an options dictionary, both starting empty.
 */
using System.Collections.Generic;

namespace Cyvetix.Folio.Api
{
	public class TagSet
	{
		public string Id { get; set; }
		
		public string Title { get; set; }
		
		public List<string> Defaults { get; set; }
		
		public Dictionary<string, string> Options { get; private set; }
		
		
		//
		// Constructors
		//
		public TagSet ()
		{
			Options = new Dictionary<string, string> ();
			Defaults = new List<string> ();
		}
	}
}
