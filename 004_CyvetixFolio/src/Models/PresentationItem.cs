using System;

using Cymetra.SQLite;

namespace Cyvetix.Folio.Models
{
	/// <summary>
	/// SQLite row for one module item clipped to a presentation; an Order of -1 means the store
	/// appends it.
	/// </summary>
	public class PresentationItem
	{
		public PresentationItem()
		{
			Order = -1;
		}
		
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public int PresentationID { get; set; }
		public string ModuleType { get; set; }
		public string ModuleId { get; set; }
		public string PackageId { get; set; }
		public string ModuleItemId { get; set; }
		public string ModuleItemPosition { get; set; }
		public string ModuleItemKey { get; set; }
		public string Description { get; set; }
		public int Order { get; set; }
		public bool IsSlide { get; set; }
	}
}
