/*
 * Names eleven kinds of form field, from plain strings to memo.
 */
namespace Cyvetix.Folio.Forms {
    public enum FormFieldType {
        String,
        CapitalString,
        Email,
        Emails,
        Number,
        Phone,
        Password,
        Heading,
        Form,
        List,
        Memo
    }
}
