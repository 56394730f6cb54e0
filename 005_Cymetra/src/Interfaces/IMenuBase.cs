/*
 * Declares a disposable menu contract over IMenuItem entries that raises Tapped, tracks checked
 * state by key, and sets, updates, pushes or clears items with an optional title.
 */
using System;
using System.Collections.Generic;

namespace Cymetra.Interfaces
{
	public delegate void TappedMenuHandler(object sender, TappedMenuEventArgs data);

	public interface IMenuBase<DataT>:IDisposable where DataT: IMenuItem
	{
		event TappedMenuHandler Tapped;
		void SetChecked(string key,bool check);
		void SetAllChecked(bool check);
		bool IsChecked(string key);
		void SetItems(IEnumerable<DataT> items,string title="");
		void UpdateItems(IEnumerable<DataT> items,string title="");
		void PushItems(IEnumerable<DataT> items,string title="");
		void ClearItems();
	}

}
