using System;

namespace Cymetra.SQLite
{
	/// <summary>
	/// The sqlite-net connection under the Cymetra.SQLite name, whose Table gives the composable
	/// Cymetra.SQLite.TableQuery.
	/// </summary>
	public class SQLiteConnection : global::SQLite.SQLiteConnection
	{
		public SQLiteConnection (string databasePath)
			: base (databasePath)
		{
		}

		public new TableQuery<T> Table<T> () where T : new()
		{
			return new TableQuery<T> (base.Table<T> ());
		}
	}
}
