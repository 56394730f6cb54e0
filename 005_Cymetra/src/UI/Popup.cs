using System;
using System.Collections.Generic;
using Android.Content;

namespace Cymetra.UI
{
	/// <summary>
	/// Shows a view type as a popup. On Android a popup view is an activity of that type: Open
	/// starts it and leaves this Popup in Current, where the activity reads the element, the
	/// style, the size and the string Params when it is created. Only one popup is
	/// current at a time; the newest Open wins.
	/// </summary>
	public class Popup
	{
		#region Static

		/// <summary>
		/// The Popup most recently opened; null before the first Open.
		/// </summary>
		public static Popup Current { get; private set; }

		#endregion

		#region Properties

		/// <summary>
		/// String settings for the popup's view, filled by the caller before Open.
		/// </summary>
		public Dictionary<string, string> Params { get; private set; }

		public Type ContentType { get; private set; }
		public object Element { get; private set; }
		public PopupStyle Style { get; private set; }

		/// <summary>
		/// Size.Empty when the view picks its own size.
		/// </summary>
		public Size Size { get; private set; }

		#endregion

		#region Constructors

		public Popup ()
		{
			Params = new Dictionary<string, string> ();
		}

		#endregion

		#region Methods

		public void Open (Type contentType, PopupStyle style, Size size)
		{
			Open (contentType, null, style, size, HorizontalAlignment.Center, VerticalAlignment.Middle);
		}

		public void Open (Type contentType, object element, PopupStyle style)
		{
			Open (contentType, element, style, Size.Empty, HorizontalAlignment.Center, VerticalAlignment.Middle);
		}

		/// <summary>
		/// Starts the activity of contentType; a null type opens nothing. The alignment is not
		/// kept.
		/// </summary>
		public void Open (Type contentType, object element, PopupStyle style, Size size, HorizontalAlignment halign, VerticalAlignment valign)
		{
			if (contentType == null) {
				Tracing.Trace ("Popup.Open: no view type given, nothing to show ({0})", style);
				return;
			}

			ContentType = contentType;
			Element = element;
			Style = style;
			Size = size;

			Current = this;
			App.Current.StartActivity (new Intent (App.Current, contentType));
		}

		#endregion
	}
}
