using System;
using System.Collections.Generic;
using System.Linq;
using Cymetra.Assets;

namespace Cymetra.Viewer
{
	// Used to group pages together as to allow for a logical flow. In a Cymetra report, we
	// can have a section that has one or more title pages. This group will why all the
	// associated pages together. 
	
	public class Group : IDisposable
	{
		public Group ()
		{
			Indexed = true;
			Section = "";
			Thumbnail = "";
			Pages = new List<Page> ();
		}

		/// <summary>
		/// Disposes every page and empties the list, so the group is not reusable with its old
		/// pages afterwards.
		/// </summary>
		public void Dispose ()
		{
			if (Pages != null) {
				foreach (var v in Pages)
					v.Dispose ();

				Pages.Clear ();
			}
		}

		public virtual string					Section { get; set; }

		public virtual string					Title { get; set; }
		public virtual List<Page>				Pages { get; set; }
		
		public virtual bool						Indexed	{ get; set; }

		public virtual string					Thumbnail { get; set; }

		/// <summary>
		/// True when any page has an asset with see-also links; an empty group gives false.
		/// </summary>
		public bool								HasSeeAlsos {
			get {
				return Pages.Where (a => a.HasSeeAlsos).Count () > 0;
			}
		}
	}
}
