/*
 * Keeps a basket in a repository and caches its item count. Each change reloads the count and
 * raises ItemsChanged on the main thread.
 */
using System;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Repositories;
using System.Linq;

namespace Cyvetix.Folio
{
	public static class BasketManager
	{
		public static bool AddItem(BasketItem item)
		{
			var repo = new BasketRepository();

			//Duplicate check
			var duplicateCount = repo.GetAll()
				.Where(i => i.ProductId == item.ProductId && i.ProductName == item.ProductName && i.ProductType == item.ProductType)
				.Count();
			
			// An item counts as a duplicate when product id, name and type all match, and it is
			// then not added.
			if (duplicateCount > 0)
				return false;

			repo.Add(item);

			UpdateItemCount();

			return true;
		}

		public static int ItemCount { get; private set; }

		/// <summary>
		/// Every change calls this, so ItemCount is always read fresh from the repository and never
		/// adjusted by hand.
		/// </summary>
		private static void UpdateItemCount()
		{
			var repo = new BasketRepository();
			ItemCount = repo.GetCount();

			// Handlers always run on the main thread and always get null for both sender and
			// arguments.
			Cymetra.Threading.InvokeOnMainThread(delegate
			{ 
				if (ItemsChanged != null)
					ItemsChanged(null, null);
			});
		}

		public static void RemoveAllItems()
		{
			var repo = new BasketRepository();
			repo.DeleteAll();
			UpdateItemCount();
		}

		public static void RemoveItem(BasketItem item)
		{
			var repo = new BasketRepository();
			repo.Delete(item);
			UpdateItemCount();
		}

		public static event EventHandler ItemsChanged;

		public static void SubmitCustomer(Customer customer)
		{
			var customerRepo = new CustomerRepository();
			customerRepo.Add(customer);		

			//Update all items for this customer
			var basketRepo = new BasketRepository();
			var items = basketRepo.GetAll();
			foreach (var item in items)
			{
				// Every item in the basket is stamped with this customer's ID, using the ID as it
				// stands after the customer is added.
				item.CustomerID = customer.ID;
				basketRepo.Update(item);
			}

			UpdateItemCount();
		}
	}
}
