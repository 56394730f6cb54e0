/*
 * Renders a field as a choice list built from the field's Values, given the current value.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Cyvetix.Folio.Forms
{
    public class FormListElement : FormElement
    {
        public FormListElement(FormField field, string value) : base (field, value) { }

        protected override Element CreateElement(string value)
        {
            return new ListElement(Field.Label, Field.Values, value);
        }
    }
}
