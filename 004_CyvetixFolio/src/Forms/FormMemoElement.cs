using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Cymetra.Controls;

namespace Cyvetix.Folio.Forms
{
    public class FormMemoElement : FormElement
    {
        /// <summary>
        /// Created for Memo fields, with the value looked up by field id.
        /// </summary>
        public FormMemoElement(FormField field, string value) : base (field, value) { }
    }
}
