using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Cymetra.SQLite
{
	/// <summary>
	/// A query over one table that stays composable: Where, Take and OrderBy become SQL, and the
	/// rows are read when it is enumerated or counted.
	/// </summary>
	public class TableQuery<T> : IEnumerable<T>
	{
		private readonly global::SQLite.TableQuery<T> _query;

		internal TableQuery (global::SQLite.TableQuery<T> query)
		{
			_query = query;
		}

		public TableQuery<T> Where (Expression<Func<T, bool>> predicate)
		{
			return new TableQuery<T> (_query.Where (predicate));
		}

		public TableQuery<T> Take (int count)
		{
			return new TableQuery<T> (_query.Take (count));
		}

		public TableQuery<T> OrderBy<U> (Expression<Func<T, U>> orderExpr)
		{
			return new TableQuery<T> (_query.OrderBy (orderExpr));
		}

		public IEnumerable<TResult> Select<TResult> (Expression<Func<T, TResult>> selector)
		{
			return _query.ToList ().Select (selector.Compile ());
		}

		public int Count ()
		{
			return _query.Count ();
		}

		public T FirstOrDefault ()
		{
			return _query.FirstOrDefault ();
		}

		public IEnumerator<T> GetEnumerator ()
		{
			return _query.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}
}
