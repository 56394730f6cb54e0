/*
 * Abstract UI surface that platform subclasses implement: a toolbar, a status popup, new or
 * current progress popups, and a theme-change hook that does nothing by default.
 */
using Cyvetix.Folio.Api;
using Cymetra.Interfaces;
using Cymetra;

namespace Cyvetix.Folio.Controllers
{
	public abstract class ShellController
	{
		// properties

		public abstract IToolbar CommandBar { get; }
		public abstract IPopupStatus StatusPopup { get; }

		// functions

		public abstract IPopupProgress GetNewProgressPopup();
		
		public abstract IPopupProgress GetCurrentProgressPopup();

		public virtual void OnThemeChanged(Theme theme)
		{
		}
	}
}
