/*
 * SQLite row that holds a user name and password for a realm, tied to a UserID, with an
 * auto-increment key.
 */
using Cymetra.SQLite;

namespace Cyvetix.Folio.Models
{
	public class Credential
	{
		// properties

		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		
		public int UserID { get; set; }

		public string Realm { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }
	}
}
