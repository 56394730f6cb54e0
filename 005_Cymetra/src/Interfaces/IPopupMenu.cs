/*
 * IUIFactory creates IPopupMenu instances, which are popup menus of MenuItem entries.
 * IPopupMenuBase extends the IMenuBase contract with width settings, a displayed flag, two Show
 * overloads that take a PopoverArrowDirection and an item callback, and dismissal.
 */
using System;
using Cymetra.UI;

namespace Cymetra.Interfaces
{
	public interface IUIFactory
	{
		IPopupMenu NewPopupMenu();
	}

	/// <summary>
	/// The popup menu of MenuItem entries that UI.Factory creates.
	/// </summary>
	public interface IPopupMenu : IPopupMenuBase<MenuItem>
	{
	}

	public interface IPopupMenuBase<DataT>: IMenuBase<DataT>,IDisposable where DataT: IMenuItem
	{
		float Width {get;}
		float MinWidth {get;set;}
		float MaxWidth {get;set;}
		bool IsDisplayed {get;}
		void Show(object element,Rectangle frame,PopoverArrowDirection direction,Action<DataT> callback);
		void Show(object item,PopoverArrowDirection direction,Action<DataT> callback);
		void Dismiss(bool animated);
		void IgnoreDismiss();
	}

}
