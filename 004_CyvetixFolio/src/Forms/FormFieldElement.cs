using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
    /// <summary>
    /// Used for any other field type that has an id.
    /// </summary>
    public class FormFieldElement : FormElement
    {
        public FormFieldElement(FormField field, string value) : base (field, value) { }

        protected override Element CreateElement(string value)
        {
            return new EntryElement(Field.Label, Field.Placeholder, value, Field.Type == FormFieldType.Password);
        }
    }
}
