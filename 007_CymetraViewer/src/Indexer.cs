/*
 * Specialises the generic indexer for IndexNode and builds it from a collection's index nodes and
 * id. Each IndexNode carries page and section ids plus a free-form dictionary of elements.
 */
using System.Collections.Generic;
using Cymetra.Indexing;


namespace Cymetra.Viewer 
{
	public class Indexer : Indexer<IndexNode>
	{
		public Indexer (Collection group) : base (group.IndexNodes, group.Id)
		{
		}
	}

	
	
	public class IndexNode : INode 
	{
		public IndexNode (string id, string scope)
		{
			this.Id = id;		
			this.Scope = scope;
			this.Elements = new Dictionary<string, string> ();
		}
		
		public string Id					{ get; set; }
		public string Scope					{ get; set; }
		
		public string Title					{ get; set; }
		public string Keywords				{ get; set; }
		
		public string SectionId				{ get; set; }
		public string Section				{ get; set; }
		
		public string PageId				{ get; set; }
		
		public Dictionary<string, string>	Elements { get; private set; }
		
		/// <summary>
		/// Returns def both when the key is absent and when its stored value is null or empty, so
		/// an element mapped to an empty string also yields def.
		/// </summary>
		public string GetElement (string key, string def = "")
		{
			string s = "";
			
			if (Elements.ContainsKey (key))
				s = Elements [key];
				
			if (string.IsNullOrEmpty (s))
				s = def;
				
			return s;
		}
	}
}
