using System;

using Cymetra.UI;
using Cymetra.SQLite;

namespace Cyvetix.Folio.Models
{
	/// <summary>
	/// SQLite row for a presentation; a SessionID of null or 0 means it belongs to no session.
	/// </summary>
	public class Presentation
	{
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Username { get; set; }
		public string Category { get; set; }
		public byte[] Icon { get; set; }
		public bool Pinned { get; set; }
		public bool Imported { get; set; }
		public int? SessionID { get; set; }
		public PresentationSpecialType Type { get; set; }
		
		/// <summary>
		/// The icon as an image, kept in Icon as bytes; null when there is no icon.
		/// </summary>
		[Ignore]
		public Image IconImage
		{
			get
			{
				if(Icon == null)
					return null;
				return Image.FromByteArray(Icon);
			}
			set
			{
				if(value != null)
					Icon = value.ToByteArray();
				else
					Icon = null;
			}
		}
	}
}
