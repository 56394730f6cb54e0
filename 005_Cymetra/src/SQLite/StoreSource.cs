using System;

namespace Cymetra.SQLite
{
	/// <summary>
	/// One SQLite database file in the app's files folder, named after the store and its version
	/// ("name.version.db"), so a new version starts a new file. Subclasses create their tables in
	/// OnTableInit, which runs when the source is opened.
	/// </summary>
	public abstract class StoreSource : SQLiteConnection
	{
		public StoreSource (string name, int version)
			: base (System.IO.Path.Combine (App.Current.FilesDir.AbsolutePath, string.Format ("{0}.{1}.db", name, version)))
		{
			OnTableInit ();
		}

		protected abstract void OnTableInit ();
	}
}
