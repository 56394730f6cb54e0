/*
 * Contract for looking up a form value as a string by its id.
 */
namespace Cyvetix.Folio.Forms {
    public interface IFormValueDictionary {
        string GetValue(string id);
    }
}
