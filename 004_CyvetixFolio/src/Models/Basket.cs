namespace Cyvetix.Folio.Models
{
}
