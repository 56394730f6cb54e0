/*
 * Defines a contract for a store that holds items of one type, with list, count, add, update and
 * delete operations.
 */
using System.Collections.Generic;

namespace Cymetra
{
	public interface IStore<DataT>
	{
		List<DataT> GetAll();
		int GetCount();
		int Add(DataT item);
		void Update(DataT item);
		void Delete(DataT item);
		void DeleteAll();
	}
}
