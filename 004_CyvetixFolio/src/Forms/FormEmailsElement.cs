/*
 * Renders a field holding several email addresses as a multi-line text entry with the
 * email-address input variation, so the keyboard suits addresses and newlines are allowed.
 */
using Android.Text;
using Android.Util;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
    public class FormEmailsElement : FormElement
    {
        public FormEmailsElement(FormField field, string value) : base (field, value) { }

        /// <summary>
        /// One address a line.
        /// </summary>
        protected override Element CreateElement(string value)
        {
            var element = new EntryElement(Field.Label, Field.Placeholder, value, false);
            element.Entry.InputType = InputTypes.ClassText | InputTypes.TextVariationEmailAddress | InputTypes.TextFlagMultiLine;
            return element;
        }
    }
}
