/*
 * Builds a form text entry as a vertical layout with a label TextView above an EditText, and uses
 * that layout as the element's View. Password fields switch the EditText to masked text input.
 * Value reads and writes the EditText directly instead of the base class's stored value, and null
 * becomes an empty string.
 */
using Android.Graphics;
using Android.Text;
using Android.Widget;
using Cymetra;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Text entry element: a label over an edit box; all arguments are forwarded to Element.
	/// </summary>
	public class EntryElement : Element
	{
		public EditText Entry { get; private set; }

		public EntryElement(string label, string placeHolder, string value, bool isPassword) : base(label, placeHolder, value, isPassword)
		{
			Entry = new EditText(App.Current) { Id = Android.Views.View.GenerateViewId(), Hint = placeHolder, Text = value ?? "" };
			if (isPassword)
				Entry.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;

			var layout = new LinearLayout(App.Current) { Orientation = Android.Widget.Orientation.Vertical };
			layout.AddView(new TextView(App.Current) { Text = label ?? "" });
			layout.AddView(Entry);
			View = layout;
		}

		public override string Value
		{
			get { return Entry.Text; }
			set { Entry.Text = value ?? ""; }
		}
	}

	public class EnhancedEntryElement : EntryElement
	{
		public EnhancedEntryElement(string caption, string placeholder, string value, bool isPassword) : base (caption, placeholder, value, isPassword)
		{
		}
	}
}
