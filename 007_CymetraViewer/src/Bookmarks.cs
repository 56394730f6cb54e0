/*
 * Store of Bookmark records backed by a database source that creates the Bookmark table when its
 * tables are initialised.
 */
using Cymetra.SQLite;

namespace Cymetra.Viewer
{
	public class Bookmarks : Store<Bookmark>
	{
		public Bookmarks () : base (new ReaderSource ())
		{
		}
	}
	
	class ReaderSource : StoreSource
	{
		public ReaderSource () : base ("cymetra.ios.reader", 1)
		{
		}
		
		#region implemented abstract members of Cymetra.Viewer.StoreSource
		
		protected override void OnTableInit ()
		{
			CreateTable<Bookmark> ();
		}
		
		#endregion
	}	
}
