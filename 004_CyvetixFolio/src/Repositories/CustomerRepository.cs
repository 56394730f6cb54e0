/*
 * Reads and writes Customer rows in BasketDatabase; every method opens and disposes its own
 * connection rather than sharing one.
 */
using System.Linq;
using System.Collections.Generic;
using Cyvetix.Folio.Models;


namespace Cyvetix.Folio.Repositories
{
	public class CustomerRepository
	{
		#region Implementation

		public List<Customer> GetAll()
		{
			using (var db = new BasketDatabase()) {
				return db.Table<Customer>().OrderBy(i => i.ID).ToList();
			}
		}

		public int GetCount()
		{
			// Loads every row and counts them in memory.
			return this.GetAll().Count();
		}

		public long Add(Customer item)
		{
			using (var db = new BasketDatabase()) {
				return db.Insert(item);
			}
		}

		public void Update(Customer item)
		{
			using (var db = new BasketDatabase()) {
				db.Update(item);
			}
		}

		public void Delete(Customer item)
		{
			using (var db = new BasketDatabase()) {
				db.Delete(item);
			}
		}

		public void DeleteAll()
		{
			// GetAll opens a second connection of its own to read the list; this outer connection
			// then deletes the rows one at a time.
			using (var db = new BasketDatabase()) {
				var customers = this.GetAll();
				foreach(var customer in customers) {
					db.Delete(customer);
				}
			}
		}

		#endregion
	}
}
