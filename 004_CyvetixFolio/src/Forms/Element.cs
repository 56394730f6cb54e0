using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Cymetra;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Base for form input elements; Value holds the entered text.
	/// </summary>
	public class Element : Disposable
	{
		public string Value { get; set; }

		public Element(string label, string placeHolder, string value, bool isPassword)
		{
		}
	}

	/// <summary>
	/// Passes empty label, placeholder and value with no password masking.
	/// </summary>
	public class RootElement : Element
	{
		public RootElement(string caption) : base("", "", "", false)
		{

		}
	}
}
