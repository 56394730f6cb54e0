using Android.Graphics;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Text entry element; all arguments are forwarded to Element.
	/// </summary>
	public class EntryElement : Element
	{
		public EntryElement(string label, string placeHolder, string value, bool isPassword) : base(label, placeHolder, value, isPassword)
		{
		}
	}

	/// <summary>
	/// Passes its arguments straight through to EntryElement.
	/// </summary>
	public class EnhancedEntryElement : EntryElement
	{
		public EnhancedEntryElement(string caption, string placeholder, string value, bool isPassword) : base (caption, placeholder, value, isPassword)
		{
		}
	}
}
