/*
 * Renders a memo field as an unmasked free-text entry that accepts several lines, starting from
 * the given value.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
    public class FormMemoElement : FormElement
    {
        public FormMemoElement(FormField field, string value) : base (field, value) { }

        protected override Element CreateElement(string value)
        {
            var element = new EntryElement(Field.Label, Field.Placeholder, value, false);
            element.Entry.InputType = InputTypes.ClassText | InputTypes.TextFlagMultiLine;
            return element;
        }
    }
}
