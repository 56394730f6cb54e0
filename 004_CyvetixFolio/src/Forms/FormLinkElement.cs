using System.Collections.Generic;
using Android.App;
using Android.Views;
using Cyvetix.Folio.Api;
using Cymetra.And.Controls;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Links to the nested form that the field names among the forms settings.
	/// </summary>
	public class FormLinkElement : FormElement
	{
		private FormsSettings _formsSettings;

		public FormLinkElement(FormField field, string value, FormsSettings formsSettings) : base(field, value)
		{
			_formsSettings = formsSettings;
		}

		/// <summary>
		/// A form the settings lack (or no settings) gives an empty nested form.
		/// </summary>
		protected override Element CreateElement(string value)
		{
			var form = _formsSettings == null ? null : _formsSettings.FindForm(Field.Form);
			return new Form(Field.Label, form == null ? new List<FormField>() : form.Fields);
		}
	}
}
