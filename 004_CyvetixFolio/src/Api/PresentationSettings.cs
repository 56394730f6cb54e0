/*
 * Holds presentation options: whether the feature is on, its categories, forms settings, and the
 * server addresses and message copy used for sharing and sending packages.
 */
using System.Collections.Generic;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;

namespace Cyvetix.Folio.Api
{
	public class PresentationSettings
	{
		public bool Enabled { get; set; }
		
		public List<string> Categories { get; private set; }
		
		public FormsSettings FormsSettings { get; private set; }
		
		public string SharePackageServerURL { get; set; }
		
		public string SharePackageServerAPI { get; set; }
		
		public string SendPackageServerURL { get; set; }
		
		public string SendPackageServerAPI { get; set; }
		
		public string SendHistoryURL { get; set; }
		
		public string SendIntroCopy { get; set; }
		
		public string SendBodyCopy { get; set; }
		
		public string SendProposedCopy { get; set; }
		
		public string SendClosingCopy { get; set; }
		
		
		public PresentationSettings ()
		{
			// Starts disabled with an empty Categories list and empty strings; SendHistoryURL is
			// the one string property left null.
			Enabled = false;
			Categories = new List<string> ();
			FormsSettings = new FormsSettings ();
			SendIntroCopy = "";
			SendBodyCopy = "";
			SendProposedCopy = "";
			SendClosingCopy = "";
			
			SharePackageServerAPI = "";
			SharePackageServerURL = "";
			SendPackageServerAPI = "";
			SendPackageServerURL = "";
		}
	}
}
