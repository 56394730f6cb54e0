// Stands in for the Android platform: text views, edit boxes and buttons keep their text.
using System.Net;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		private Color _textColor;

		public TextView (Context context) : base (context)
		{
		}

		public virtual string Text { get; set; } = "";

		/// <summary>Styled text; the view keeps its plain text.</summary>
		public virtual Java.Lang.ICharSequence TextFormatted {
			get { return Html.FromHtml (WebUtility.HtmlEncode (Text)); }
			set { Text = value == null ? "" : value.ToString (); }
		}

		public virtual string Hint { get; set; }

		public virtual InputTypes InputType { get; set; } = InputTypes.ClassText;

		public virtual void SetTextColor (Color color)
		{
			_textColor = color;
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}
	}
}
