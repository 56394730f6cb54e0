// Stands in for the Android platform: java.util.Enumeration.
using System.Collections.Generic;

namespace Java.Util
{
	public interface IEnumeration
	{
		bool HasMoreElements { get; }

		Java.Lang.Object NextElement ();
	}

	internal sealed class Enumeration : Java.Lang.Object, IEnumeration
	{
		private readonly IList<Java.Lang.Object> _items;
		private int _next;

		public Enumeration (IList<Java.Lang.Object> items)
		{
			_items = items;
		}

		public bool HasMoreElements {
			get { return _next < _items.Count; }
		}

		public Java.Lang.Object NextElement ()
		{
			// Java throws NoSuchElementException here, while this stub throws
			// InvalidOperationException.
			if (_next >= _items.Count)
				throw new System.InvalidOperationException ("NoSuchElementException");
			return _items [_next++];
		}
	}
}
