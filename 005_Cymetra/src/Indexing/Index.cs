/*
 * A Store of IndexRef rows backed by IndexSource. It adds queries keyed on the Scope column, a
 * delete keyed on the same column, and an Add that is locked.
 */
using System;
using System.Linq;

using Cymetra;

namespace Cymetra.Indexing
{
	internal class Index : Store<IndexRef>
	{
		public Index()
			: base(new IndexSource())
		{
		}

		public Cymetra.SQLite.TableQuery<IndexRef> GetByScope(string scope)
		{
			var results =
				from m in GetAllComposable()
				where m.Scope == scope
					select m;

			return results;
		}
		
		public bool IsScopeIndexed(string scope)
		{
			// True as soon as one row matches; the matching rows are counted first.
			return GetAllComposable().Where (m => m.Scope == scope).Count() > 0;
		}
		
		public void DeleteForScope(string scope)
		{
			// This is raw SQL with a bound parameter. Unlike Store.Delete, it does not call
			// OnStoreChanged.
			Source.Execute ("DELETE FROM IndexRef WHERE Scope=?", scope);
		}

		public override long Add(IndexRef item)
		{
			lock (this)
			{
				// Locking on this instance serializes concurrent adds made through the same Index.
				return base.Add(item);
			}
		}

		protected override void OnStoreChanged()
		{
			base.OnStoreChanged();
		}
	}

}
