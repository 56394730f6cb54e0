/*
 * A generic base for stores of one row type, wrapping a StoreSource that runs the queries. Add,
 * Update, Delete and DeleteAll each end with OnStoreChanged so subclasses can react. Transaction
 * calls pass straight to the source. After Dispose releases the source, no other member can be
 * used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cymetra
{
	using System.Linq.Expressions;

	using Cymetra.SQLite;

	public class Store<DataT>
		: IDisposable
		where DataT : new()
	{
		private static long _refCount = 0;
		
		protected StoreSource Source { get; private set; }
		
		public Store(StoreSource source)
		{
			Source = source;
			
			// _refCount is static, so it is shared by all stores with the same DataT and counts
			// instances created minus those disposed.
			_refCount++;
		}
		
		public void Dispose()
		{
			_refCount--;
			
			Source.Dispose();
			// Once Source is null, any later call fails with NullReferenceException.
			Source = null;
		}
		
		protected virtual Cymetra.SQLite.TableQuery<DataT> GetAllComposable()
		{
			return Source.Table<DataT>();
		}
		
		public virtual List<DataT> GetAll()
		{
			var results = Source.Table<DataT>();
			
			var pe = Expression.Parameter (typeof(DataT), "i");
			
			// Selecting the identity lambda i => i and calling ToList runs the query and returns
			// every row as a list.
			return results.Select(Expression.Lambda<Func<DataT, DataT>>(pe, pe)).ToList();
		}
		
		public virtual int GetCount()
		{
			// Counting loads every row first.
			return GetAll().Count;
		}
		
		public virtual long Add(DataT item)
		{
			var rowID = Source.Insert(item);
			OnStoreChanged();
			return rowID;
		}
		
		public virtual void Update(DataT item)
		{
			Source.Update(item);
			OnStoreChanged();
		}
		
		public virtual void Delete(DataT item)
		{
			Source.Delete(item);
			OnStoreChanged();
		}
		
		public virtual void DeleteAll()
		{
			var objs = GetAll();
			foreach(var obj in objs)
			{
				// Rows are deleted one by one, with a single change notification after the loop.
				Source.Delete(obj);
			}
			OnStoreChanged();
		}
		
		/***************************/
		/*    Transaction Support  */
		/***************************/

		public void RunInTransaction(Action action)
		{
			Source.RunInTransaction(action);
		}

		public void BeginTransaction()
		{
			Source.BeginTransaction();
		}

		public void Rollback()
		{
			Source.Rollback();
		}

		public void Commit()
		{
			Source.Commit();
		}

		/***************************/
		/*    Notifications        */
		/***************************/

		protected virtual void OnStoreChanged()
		{

		}
	}
}
