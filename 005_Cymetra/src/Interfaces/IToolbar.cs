/*
 * Declares a toolbar whose ToolbarButton array can be read, replaced with optional animation, or
 * cleared.
 */
using Cymetra.UI;

namespace Cymetra.Interfaces
{
	public interface IToolbar
	{
		ToolbarButton[] Items { get; }
		void SetItems(ToolbarButton[] items,bool animate);
		void ClearItems();
	}

}
