using Android.Util;
using Android.Widget;
using Cymetra.Controls;

namespace Cyvetix.Folio.Forms
{
    public class FormEmailsElement : FormElement
    {
        /// <summary>
        /// Created for Emails fields, with the value looked up by field id.
        /// </summary>
        public FormEmailsElement(FormField field, string value) : base (field, value) { }
    }
}
