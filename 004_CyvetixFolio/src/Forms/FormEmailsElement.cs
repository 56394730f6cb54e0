using Android.Util;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
    public class FormEmailsElement : FormElement
    {
        /// <summary>
        /// Created for Emails fields, with the value looked up by field id.
        /// </summary>
        public FormEmailsElement(FormField field, string value) : base (field, value) { }

        protected override Element CreateElement(string value)
        {
            return new EntryElement(Field.Label, Field.Placeholder, value, Field.Type == FormFieldType.Password);
        }
    }
}
