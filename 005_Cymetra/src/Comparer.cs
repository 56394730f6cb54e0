/*
 * Adapts a comparison delegate to IComparer<T>, so a lambda can drive sorting or sorted
 * collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Cymetra
{
	public class Comparer<T> : IComparer<T>
	{

		private Func<T, T, int> _compareFn;

		public Comparer(Func<T, T, int> fn) {
			_compareFn = fn;
		}

		public int Compare (T x, T y) {
			return _compareFn(x, y);
		}
	}
}
