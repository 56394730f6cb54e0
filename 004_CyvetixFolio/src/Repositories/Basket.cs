/*
 * Stores basket items and customers in a SQLite file in the user's personal folder, opening a new
 * connection for each call. Each connection calls CreateTable for both types when it is built. The
 * basket seen by this repository is the items whose CustomerID is zero or less, ordered by ID.
 * GetCount and DeleteAll work only on that set, so items tied to a customer are left alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cymetra.SQLite;

namespace Cyvetix.Folio.Repositories
{
	public class BasketDatabase : SQLiteConnection
	{
		public BasketDatabase() 
			: base(global::System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "basket.1.db"))
		{
			CreateTable<Cyvetix.Folio.Models.BasketItem>();
			CreateTable<Cyvetix.Folio.Models.Customer>();
		}
	}

	public class BasketRepository
	{
		public List<Cyvetix.Folio.Models.BasketItem> GetAll()
		{
			using (var db = new BasketDatabase())
			{
				return db.Table<Cyvetix.Folio.Models.BasketItem>().Where(i => i.CustomerID <= 0).OrderBy(i => i.ID).ToList();
			}
		}

		public int GetCount()
		{
			var all = GetAll();
			return all.Count;
		}

		public long Add(Cyvetix.Folio.Models.BasketItem item)
		{
			using (var db = new BasketDatabase())
			{
				// Returns the result of Insert on the connection.
				return db.Insert(item);
			}
		}

		public void Update(Cyvetix.Folio.Models.BasketItem item)
		{
			using (var db = new BasketDatabase())
			{
				db.Update(item);
			}
		}

		public void Delete(Cyvetix.Folio.Models.BasketItem item)
		{
			using (var db = new BasketDatabase())
			{
				db.Delete(item);
			}
		}

		public void DeleteAll()
		{
			using (var db = new BasketDatabase())
			{
				// GetAll opens its own second connection while this one is still open; the items
				// it returns are deleted through this one.
				var items = GetAll();
				foreach (var item in items)
				{
					db.Delete(item);
				}
			}
		}
	}
}
