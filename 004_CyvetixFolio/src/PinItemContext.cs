/*
 * Records which clip choices a screen offers, each keyed by PinItemType with a lowercased label.
 * It also holds a Resolver that fills a list of PinItems for a chosen type. Each PinItem is a
 * ModuleItem with an optional position string, which is empty by default.
 */
using System;
using System.Collections.Generic;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio
{
    public class PinItemContext
    {
        public PinItemContext()
		{
			_types = new Dictionary<PinItemType, string>();
		}

		private Dictionary<PinItemType, string> _types;
		
		public Action<PinItemType, List<PinItem>> Resolver { get; set; }

        /// <summary>
        /// Adding a type that is already present replaces its label instead of throwing.
        /// </summary>
        public void AddType(PinItemType type, string label)
		{
			if (_types.ContainsKey(type)) _types.Remove(type);
			_types.Add(type, label.ToLower());
		}
		
		public bool HasType(PinItemType type)
		{
			return _types.ContainsKey(type);
		}
		
		public string GetType(PinItemType type)
		{
			if (_types.ContainsKey(type)) return _types[type];
			return "";
		}		
    }

	public class PinItem
	{
		public PinItem(ModuleItem item) : this(item, "") { }
		
		public PinItem(ModuleItem item, string position)
		{
			Item = item;
			ItemPosition = position;
		}
		
		public ModuleItem Item { get; set; }
		public string ItemPosition { get; set; }
	}
}
