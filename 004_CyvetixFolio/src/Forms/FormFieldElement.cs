using Android.OS;
using Android.Text;
using Android.Views.InputMethods;
using Android.Widget;
using Cymetra.Controls;

namespace Cyvetix.Folio.Forms
{
    /// <summary>
    /// Used for any other field type that has an id.
    /// </summary>
    public class FormFieldElement : FormElement
    {
        public FormFieldElement(FormField field, string value) : base (field, value) { }
    }
}
