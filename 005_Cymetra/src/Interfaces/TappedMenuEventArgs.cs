/*
 * Event data carrying the tapped menu item, which can be replaced only inside this assembly.
 */
using System;
namespace Cymetra.Interfaces
{
	public class TappedMenuEventArgs: EventArgs
	{
		public IMenuItem MenuItem { get; internal set; }
		
		public TappedMenuEventArgs (IMenuItem item)
		{
			this.MenuItem = item;
		}
	}
}
