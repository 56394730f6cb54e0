using System;

using Cymetra.SQLite;

namespace Cymetra.Indexing
{
	/// <summary>
	/// The search index database, holding the IndexRef table.
	/// </summary>
	internal class IndexSource : StoreSource
	{
		public IndexSource ()
			: base ("cymetra.index", 1)
		{
		}

		protected override void OnTableInit ()
		{
			CreateTable<IndexRef> ();
		}
	}
}
