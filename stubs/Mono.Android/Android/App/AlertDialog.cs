// Stands in for the Android platform: alert dialogs built with AlertDialog.Builder, shown and pressed by the device.
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
	/// <summary>
	/// Create builds the buttons, so GetButton returns them before Show, whereas on Android
	/// GetButton gives null until the dialog has been shown.
	/// </summary>
	public class AlertDialog : Dialog
	{
		private readonly Button[] _buttons = new Button[3];
		private EventHandler<DialogClickEventArgs> _itemHandler;

		private const int ButtonPositive = -1;
		private const int ButtonNegative = -2;
		private const int ButtonNeutral = -3;

		protected AlertDialog (Context context) : base (context)
		{
		}

		/// <summary>Stand-in only: the title shown.</summary>
		public string Title { get; private set; }

		/// <summary>Stand-in only: the message shown.</summary>
		public string Message { get; private set; }

		/// <summary>Stand-in only: the list items shown, or null.</summary>
		public string[] Items { get; private set; }

		public void SetTitle (string title)
		{
			Title = title;
		}

		public void SetMessage (string message)
		{
			Message = message;
		}

		/// <summary>The button for -1 (positive), -2 (negative) or -3 (neutral), or null if it was not set.</summary>
		public Button GetButton (int whichButton)
		{
			int i = -1 - whichButton;
			return i >= 0 && i < 3 ? _buttons [i] : null;
		}

		/// <summary>Stand-in only: taps list item <paramref name="which"/>, then dismisses.</summary>
		public void ClickItem (int which)
		{
			if (Items == null || which < 0 || which >= Items.Length)
				throw new ArgumentOutOfRangeException (nameof (which));
			if (_itemHandler != null)
				_itemHandler (this, new DialogClickEventArgs (which));
			Dismiss ();
		}

		private void SetButton (int which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var button = new Button (Context) { Text = text };
			button.Click += (sender, e) => {
				if (handler != null)
					handler (this, new DialogClickEventArgs (which));
				Dismiss ();
			};
			_buttons [-1 - which] = button;
		}

		public class Builder : Java.Lang.Object
		{
			private readonly Context _context;
			private string _title;
			private string _message;
			private bool _cancelable = true;
			private IDialogInterfaceOnCancelListener _cancelListener;
			private string[] _items;
			private EventHandler<DialogClickEventArgs> _itemHandler;
			private readonly string[] _buttonTexts = new string[3];
			private readonly EventHandler<DialogClickEventArgs>[] _buttonHandlers = new EventHandler<DialogClickEventArgs>[3];

			public Builder (Context context)
			{
				_context = context;
			}

			public Builder SetTitle (string title)
			{
				_title = title;
				return this;
			}

			public Builder SetTitle (int titleId)
			{
				_title = new Android.Content.Res.Resources ().GetString (titleId);
				return this;
			}

			public Builder SetMessage (string message)
			{
				_message = message;
				return this;
			}

			/// <summary>Icons are not drawn by the device; the id is accepted and ignored.</summary>
			public Builder SetIcon (int iconId)
			{
				return this;
			}

			/// <summary>Views inside a dialog are not drawn by the device; the view is accepted and ignored.</summary>
			public Builder SetView (Android.Views.View view)
			{
				return this;
			}

			public Builder SetCancelable (bool cancelable)
			{
				_cancelable = cancelable;
				return this;
			}

			public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener onCancelListener)
			{
				_cancelListener = onCancelListener;
				return this;
			}

			public Builder SetItems (string[] items, EventHandler<DialogClickEventArgs> handler)
			{
				_items = items;
				_itemHandler = handler;
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				return Button (ButtonPositive, text, handler);
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				return Button (ButtonNegative, text, handler);
			}

			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				return Button (ButtonNeutral, text, handler);
			}

			private Builder Button (int which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				_buttonTexts [-1 - which] = text;
				_buttonHandlers [-1 - which] = handler;
				return this;
			}

			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (_context) {
					Title = _title,
					Message = _message,
					Items = _items,
					_itemHandler = _itemHandler
				};
				dialog.SetCancelable (_cancelable);
				dialog.SetOnCancelListener (_cancelListener);
				for (int i = 0; i < 3; i++)
					if (_buttonTexts [i] != null)
						dialog.SetButton (-1 - i, _buttonTexts [i], _buttonHandlers [i]);
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}
}
