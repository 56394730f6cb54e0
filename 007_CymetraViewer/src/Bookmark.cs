/*
 * Record for one saved bookmark; the attributes let the SQLite store give each row an
 * auto-incremented primary key.
 */
using System;
using Cymetra.SQLite;

namespace Cymetra.Viewer
{
	public class Bookmark
	{
		public Bookmark ()
		{
		}
		
		[AutoIncrement, PrimaryKey]
		public int ID {
			get; set;
		}
		
		public string IssueId { get; set; }
		public int PageNumber  { get; set; }
		
        public string SectionTitle { get; set; }
		
		public string Title  { get; set; }
		
		public Byte[] Thumb { get; set; }
	}
}
