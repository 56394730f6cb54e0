/*
 * Shows a dialog of the stored presentations' titles and reports the choice as (picked,
 * presentation ID). A tap gives (true, that presentation's ID), Cancel gives (false, 0), and New
 * passes the same callback to AddNewPresentation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Cyvetix.Folio;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace folio_android.Controllers
{
	/// <summary>
	/// A dialog listing the presentations by title: a tap picks one, New creates one to pick, and
	/// Cancel or back picks none.
	/// </summary>
	public class AndroidPresentationPickController : PresentationPickController, IDialogInterfaceOnCancelListener
	{
		/// <summary>
		/// Kept so that OnCancel can report (false, 0) when back dismisses the dialog, since the
		/// dialog calls OnCancel on this object.
		/// </summary>
		private Action<bool, int> _callback;

		public override void Invoke (Action<bool, int> callback)
		{
			_callback = callback;

			List<Presentation> presentations;
			// Titles are listed in GetAll's order, so the tapped index e.Which selects the
			// matching list entry.
			using (var store = new Presentations ())
				presentations = store.GetAll ();

			var context = Cymetra.App.Current;
			new AlertDialog.Builder (context)
				.SetTitle (Resource.String.presentation_pick)
				.SetItems (presentations.Select (p => p.Title).ToArray (), (sender, e) => callback (true, presentations [e.Which].ID))
				.SetNeutralButton (context.Resources.GetString (Resource.String.presentation_pick_new), (sender, e) => AppManager.Presentations.AddNewPresentation (callback))
				.SetNegativeButton (context.Resources.GetString (Resource.String.pick_cancel), (sender, e) => callback (false, 0))
				.SetOnCancelListener (this)
				.Show ();
		}

		public void OnCancel (IDialogInterface dialog)
		{
			_callback (false, 0);
		}
	}
}
