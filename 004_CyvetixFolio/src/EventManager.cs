/*
 * Holds app-wide change events that other managers subscribe to and raise through the Fire
 * methods. Most Fire methods post the raise to the main thread with Threading.InvokeOnMainThread
 * and check for subscribers inside that callback. They pass this as sender and null as the event
 * args.
 */
using System;
using Cymetra;
using Cymetra.UI;

namespace Cyvetix.Folio
{
	public class EventManager
	{
		#region Public events

		public event EventHandler 
			PresentationsChanged,
			PackagesChanged,
			ThemesChanged;

		public event ProgressUpdateHandler ContentLoadingUpdate;

		public event EventHandler 
			KioskModeChanged,
			SessionModeChanged,
			SessionsChanged,
			ModuleItemsChanged;

		#endregion

		#region Public methods

		public void FirePresentationsChanged()
		{
			Threading.InvokeOnMainThread(() =>
			{
				if (PresentationsChanged != null)
				{
					PresentationsChanged(this, null);
				}
			});
		}

		public void FireSessionsChanged()
		{
			Threading.InvokeOnMainThread(() =>
			{
				if (SessionsChanged != null)
				{
					SessionsChanged(this, null);
				}
			});
		}

		/// <summary>
		/// Unlike the other change events, this one is raised at once on the caller's thread, so
		/// handlers such as HelpManager's cache reset run before this call returns.
		/// </summary>
		public void FirePackagesChanged()
		{
			if (PackagesChanged != null)
			{
				PackagesChanged(this, null);
			}
		}

		public void FireThemesChanged()
		{
			Threading.InvokeOnMainThread(() => {
				if (ThemesChanged != null)
				{
					ThemesChanged(this, null);
				}
			});
		}

		public void FireKioskModeChanged()
		{
			Threading.InvokeOnMainThread(() => {
				if (KioskModeChanged != null)
				{
					KioskModeChanged(this, null);
				}
			});
		}

		public void FireSessionModeChanged()
		{
			Threading.InvokeOnMainThread(() => {
				if (SessionModeChanged != null)
				{
					SessionModeChanged(this, null);
				}
			});
		}

		/// <summary>
		/// This also runs on the caller's thread, after a short Threading.Sleep(10) and a trace of
		/// the status text.
		/// </summary>
		public void FireContentLoadingUpdate(string status, int percentComplete)
		{
			Threading.Sleep(10);
			Tracing.Trace(status);

			if (ContentLoadingUpdate != null)
			{
				ContentLoadingUpdate(this, new ProgressUpdateEventArgs(percentComplete, status));
			}
		}

		public void FireModuleItemsChanged()
		{			
			Threading.InvokeOnMainThread(() => {
				if (ModuleItemsChanged != null)
				{
					ModuleItemsChanged(this, null);
				}
			});
		}

		#endregion
	}
}
