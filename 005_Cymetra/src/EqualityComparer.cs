/*
 * Builds an IEqualityComparer<T> from two delegates. For hashed collections they must agree, so
 * items equal under equalsFn need the same hash code.
 */
using System;
using System.Collections.Generic;

namespace Cymetra
{
	public class EqualityComparer<T> : IEqualityComparer<T>
	{

		private Func<T, T, bool> _equalsFn;
		private Func<T, int> _getHashCodefn;

		public EqualityComparer(Func<T, T, bool> equalsFn, Func<T, int> getHashCodefn) {
			_equalsFn = equalsFn;
			_getHashCodefn = getHashCodefn;
		}

		public bool Equals (T x, T y) {
			return _equalsFn(x, y);
		}

		public int GetHashCode (T obj) {
			return _getHashCodefn(obj);
		}
	}
}
