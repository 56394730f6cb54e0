/*
 * Holds a list of menu items with check marks and shows it as an alert dialog built from a
 * snapshot of that list. SetItems and UpdateItems replace the items and title; PushItems appends
 * items and replaces the title. Show records the callback, which gets the tapped item (after the
 * Tapped event fires) or null when the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;

using Cymetra;
using Cymetra.Interfaces;
using Cymetra.UI;

namespace folio_android.Controllers
{
	/// <summary>
	/// A popup menu of MenuItems: an alert dialog listing their titles (a checked one marked); a
	/// tap gives the callback its item, a cancel gives it null.
	/// </summary>
	public class AndroidPopupMenu : Java.Lang.Object, IPopupMenu, IDialogInterfaceOnCancelListener
	{
		private List<MenuItem> _items = new List<MenuItem> ();
		private string _title = "";
		private AlertDialog _dialog;
		private Action<MenuItem> _callback;

		public event TappedMenuHandler Tapped;

		/// <summary>
		/// Width reports MinWidth; the dialog's size does not depend on either width.
		/// </summary>
		public float Width {
			get { return MinWidth; }
		}

		public float MinWidth { get; set; }

		public float MaxWidth { get; set; }

		public bool IsDisplayed {
			get { return _dialog != null && _dialog.IsShowing; }
		}

		public void SetItems (IEnumerable<MenuItem> items, string title = "")
		{
			_items = items.ToList ();
			_title = title;
		}

		public void UpdateItems (IEnumerable<MenuItem> items, string title = "")
		{
			SetItems (items, title);
		}

		public void PushItems (IEnumerable<MenuItem> items, string title = "")
		{
			_items.AddRange (items);
			_title = title;
		}

		public void ClearItems ()
		{
			_items.Clear ();
		}

		public void SetChecked (string key, bool check)
		{
			// Every item with the key changes, so duplicate keys all follow; an unknown key
			// changes nothing.
			foreach (var item in _items.Where (i => i.Key == key)) {
				item.IsChecked = check;
			}
		}

		public void SetAllChecked (bool check)
		{
			foreach (var item in _items) {
				item.IsChecked = check;
			}
		}

		public bool IsChecked (string key)
		{
			return _items.Any (i => i.Key == key && i.IsChecked);
		}

		/// <summary>
		/// The element, frame and direction do not affect the dialog; only the callback is used.
		/// </summary>
		public void Show (object element, Rectangle frame, PopoverArrowDirection direction, Action<MenuItem> callback)
		{
			Show (element, direction, callback);
		}

		public void Show (object item, PopoverArrowDirection direction, Action<MenuItem> callback)
		{
			_callback = callback;
			// A tap's index is looked up in this copy, so items set or pushed while the dialog
			// shows cannot shift which item a tap names.
			var items = _items.ToList ();
			// With no current activity, the app context builds the dialog.
			var builder = new AlertDialog.Builder (MyApp.CurrentActivity ?? App.Current);
			if (!string.IsNullOrEmpty (_title)) {
				builder.SetTitle (_title);
			}
			// A checked item shows a check mark before its title, e.g. "✓ Recent".
			builder.SetItems (items.Select (i => i.IsChecked ? "✓ " + i.Title : i.Title).ToArray (), (sender, e) => {
				var chosen = items [e.Which];
				if (Tapped != null) {
					Tapped (this, new TappedMenuEventArgs (chosen));
				}
				if (_callback != null) {
					_callback (chosen);
				}
			});
			// Cancelling reaches OnCancel through this object as the listener.
			builder.SetOnCancelListener (this);
			_dialog = builder.Show ();
		}

		public void OnCancel (IDialogInterface dialog)
		{
			if (_callback != null) {
				_callback (null);
			}
		}

		public void Dismiss (bool animated)
		{
			if (_dialog != null) {
				_dialog.Dismiss ();
				_dialog = null;
			}
		}

		/// <summary>
		/// The dialog goes only when an item is chosen or it is cancelled, so there is no other
		/// dismissal to ignore.
		/// </summary>
		public void IgnoreDismiss ()
		{
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				Dismiss (false);
			}
			base.Dispose (disposing);
		}
	}
}
