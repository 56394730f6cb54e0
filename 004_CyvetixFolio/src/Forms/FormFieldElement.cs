/*
 * Renders simple typed fields as a single-line text entry and picks the keyboard from the field
 * type.
 */
using Android.OS;
using Android.Text;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
    public class FormFieldElement : FormElement
    {
        public FormFieldElement(FormField field, string value) : base (field, value) { }

        protected override Element CreateElement(string value)
        {
            // Password masking comes through the constructor's flag. The switch only sets
            // keyboards for four types, and any other type, Password included, keeps the entry's
            // own input type.
            var element = new EntryElement(Field.Label, Field.Placeholder, value, Field.Type == FormFieldType.Password);
            switch (Field.Type)
            {
                case FormFieldType.CapitalString:
                    element.Entry.InputType = InputTypes.ClassText | InputTypes.TextFlagCapWords;
                    break;
                case FormFieldType.Email:
                    element.Entry.InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                    break;
                case FormFieldType.Number:
                    element.Entry.InputType = InputTypes.ClassNumber;
                    break;
                case FormFieldType.Phone:
                    element.Entry.InputType = InputTypes.ClassPhone;
                    break;
            }
            return element;
        }
    }
}
