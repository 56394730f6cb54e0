using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cymetra.Controls;

namespace Cyvetix.Folio.Forms
{
    public class FormListElement : FormElement
    {
        /// <summary>
        /// Created for List fields, with the value looked up by field id.
        /// </summary>
        public FormListElement(FormField field, string value) : base (field, value) { }
    }
}
