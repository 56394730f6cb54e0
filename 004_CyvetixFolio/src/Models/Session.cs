/*
 * A stored session record with an auto-increment ID, a title, an email string and a Key that the
 * constructor fills with a new GUID.
 */
using System;

using Cymetra.SQLite;

namespace Cyvetix.Folio.Models
{
	public class Session
	{
		public Session()
		{
			Key = Guid.NewGuid().ToString();
		}
		
		[AutoIncrement, PrimaryKey]
		public int ID { get; set; }
		public string Title { get; set; }
		public string Key { get; set; }
		public DateTime LastUpdated { get; set; }
		
		public string Emails { get; set; }
	}
}
