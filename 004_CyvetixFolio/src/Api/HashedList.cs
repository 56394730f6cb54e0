/*
 * A List that also maps a key to each item, taking the key from the constructor's callback, so
 * Find avoids a scan; Add and Clear update both the list and the map.
 */
using System.Collections.Generic;
using Cymetra;

namespace Cyvetix.Folio.Api
{
	public class HashedList<DataT> : List<DataT>
	{
		private Dictionary<string, DataT> _map;
		private System.Func<DataT, string> _callbackGetKey;
		
		
		//
		// Constructors
		//
		public HashedList (System.Func<DataT, string> callbackGetKey)
		{
			_callbackGetKey = callbackGetKey;
			_map = new Dictionary<string, DataT> ();
		}
		
		
		
		//
		// Methods
		//
		public new void Add (DataT item)
		{
			// Get the key
			var key = _callbackGetKey (item);
			
			// Add to the map if needed
			if (!_map.ContainsKey (key))
			{
				// On a duplicate key the item still joins the list, but Find keeps returning the
				// first one added.
				_map.Add (key, item);
			}
			
			// Add to the collection
			base.Add (item);
		}
		
		public new void Clear ()
		{
			_map.Clear ();
			base.Clear ();
		}
		
		public DataT Find (string key)
		{
			if (_map.ContainsKey (key))
			{
				return _map[key];
			}
			
			return default(DataT);
		}
	}
}
