using Android.App;
using Android.Views;
using Cyvetix.Folio.Api;
using Cymetra.And.Controls;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// The forms settings argument is not stored.
	/// </summary>
	public class FormLinkElement : FormElement
	{
		public FormLinkElement(FormField field, string value, FormsSettings formsSettings) : base(field, value)
		{
		}

		/// <summary>
		/// Returns null, so Element stays null and is rebuilt on every access.
		/// </summary>
		protected override Element CreateElement(string value)
		{
			return null;
		}
	}
}
