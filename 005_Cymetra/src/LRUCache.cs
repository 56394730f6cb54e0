using System;
using System.Collections;
using System.Collections.Generic;

namespace Cymetra
{
	/// <summary>
	/// A map that holds at most Capacity entries and drops the least recently used one when a new
	/// key would go past that. Reading a value through the indexer or adding it marks it as used;
	/// ContainsKey and enumeration do not. A capacity below 1 means no limit. Not thread-safe:
	/// callers lock.
	/// </summary>
	public class LRUCache<K, V> : IEnumerable<KeyValuePair<K, V>>
	{
		#region Private fields

		private readonly Dictionary<K, LinkedListNode<KeyValuePair<K, V>>> _map;
		// Most recently used first, least recently used last.
		private readonly LinkedList<KeyValuePair<K, V>> _order;

		#endregion

		#region Properties

		public int Capacity { get; private set; }

		public int Count {
			get {
				return _map.Count;
			}
		}

		public V this [K key] {
			get {
				LinkedListNode<KeyValuePair<K, V>> node;
				if (!_map.TryGetValue (key, out node))
					throw new KeyNotFoundException (string.Format ("LRUCache has no key '{0}'", key));
				MoveToFront (node);
				return node.Value.Value;
			}
		}

		#endregion

		#region Constructors

		public LRUCache (int capacity)
		{
			Capacity = capacity;
			_map = new Dictionary<K, LinkedListNode<KeyValuePair<K, V>>> ();
			_order = new LinkedList<KeyValuePair<K, V>> ();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds or replaces the value for key and marks it as most recently used; drops the least
		/// recently used entries past Capacity.
		/// </summary>
		public void Add (K key, V value)
		{
			LinkedListNode<KeyValuePair<K, V>> node;
			if (_map.TryGetValue (key, out node)) {
				node.Value = new KeyValuePair<K, V> (key, value);
				MoveToFront (node);
				return;
			}

			_map [key] = _order.AddFirst (new KeyValuePair<K, V> (key, value));

			if (Capacity > 0 && _map.Count > Capacity)
				ReclaimLRU (_map.Count - Capacity);
		}

		public bool ContainsKey (K key)
		{
			return _map.ContainsKey (key);
		}

		public bool Remove (K key)
		{
			LinkedListNode<KeyValuePair<K, V>> node;
			if (!_map.TryGetValue (key, out node))
				return false;
			_order.Remove (node);
			_map.Remove (key);
			return true;
		}

		/// <summary>
		/// Removes up to count entries, least recently used first; Count or more empties the cache.
		/// </summary>
		public void ReclaimLRU (int count)
		{
			for (int i = 0; i < count && _order.Last != null; i++) {
				var last = _order.Last;
				_order.RemoveLast ();
				_map.Remove (last.Value.Key);
			}
		}

		/// <summary>
		/// Most recently used first.
		/// </summary>
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator ()
		{
			return _order.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}

		private void MoveToFront (LinkedListNode<KeyValuePair<K, V>> node)
		{
			if (node != _order.First) {
				_order.Remove (node);
				_order.AddFirst (node);
			}
		}

		#endregion
	}
}
