/*
 * Tests a SQLite-backed store and a search indexer from the Cymetra library. Note rows go through
 * a Notes store whose NoteSource creates the Note table. The store tests cover adding, finding,
 * updating and deleting rows, whether rows last across store instances, and transactions. The
 * indexer tests index three Doc nodes under a scope unique to each test, then check result order,
 * progress reports, removal and rebuilding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cymetra;
using Cymetra.Indexing;
using Cymetra.SQLite;
using Xunit;

namespace Folio.Tests
{
	public class Note
	{
		/// <summary>
		/// ID is filled in by the store on Add, which is why the test expects it above zero
		/// afterwards.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		[Indexed]
		public string Title { get; set; }
	}

	class NoteSource : StoreSource
	{
		public NoteSource () : base ("tests.notes", 1) { }
		protected override void OnTableInit () { CreateTable<Note> (); }
	}

	class Notes : Store<Note>
	{
		public Notes () : base (new NoteSource ()) { }
		/// <summary>
		/// Titled filters the store's composable query by exact title, so a renamed note no longer
		/// matches its old title.
		/// </summary>
		public List<Note> Titled (string title) { return GetAllComposable ().Where (n => n.Title == title).ToList (); }
	}

	class Doc : INode
	{
		public string Id { get; set; }
		public string Scope { get; set; }
		public string Title { get; set; }
		public string Keywords { get; set; }
	}

	public class StoreAndIndexTests
	{
		[Fact]
		public void StoreAddsFindsUpdatesAndDeletesRows ()
		{
			using (var notes = new Notes ()) {
				// Rows outlast a store instance, so each test empties the table first to start
				// from a known count.
				notes.DeleteAll ();
				var note = new Note { Title = "first" };
				notes.Add (note);
				Assert.True (note.ID > 0);
				Assert.Single (notes.Titled ("first"));

				note.Title = "renamed";
				notes.Update (note);
				Assert.Empty (notes.Titled ("first"));
				Assert.Equal ("renamed", notes.GetAll ().Single ().Title);

				notes.Delete (note);
				Assert.Equal (0, notes.GetCount ());
			}
			// The rows live in a file: a new store over the same source sees them.
			using (var notes = new Notes ()) {
				notes.Add (new Note { Title = "kept" });
			}
			using (var notes = new Notes ()) {
				Assert.Single (notes.Titled ("kept"));
			}
		}

		[Fact]
		public void RollbackDiscardsAndCommitKeepsTransactionWork ()
		{
			using (var notes = new Notes ()) {
				notes.DeleteAll ();
				notes.BeginTransaction ();
				notes.Add (new Note { Title = "lost" });
				// Rollback drops the Add made since BeginTransaction, leaving the count at zero.
				notes.Rollback ();
				Assert.Equal (0, notes.GetCount ());

				notes.RunInTransaction (() => notes.Add (new Note { Title = "saved" }));
				Assert.Single (notes.Titled ("saved"));
			}
		}

		/// <summary>
		/// Doc 1 has "Digital" at the start of its title, doc 2 has it later in its title, and doc
		/// 3 has it only in its keywords.
		/// </summary>
		static List<Doc> Docs (string scope)
		{
			return new List<Doc> {
				new Doc { Id = "1", Scope = scope, Title = "Digital Journal", Keywords = "news, press" },
				new Doc { Id = "2", Scope = scope, Title = "Global Digital", Keywords = "" },
				new Doc { Id = "3", Scope = scope, Title = "Annual Report", Keywords = "finance, digital assets" },
			};
		}

		[Fact]
		public void IndexerFindsTitlesFirstThenContainedTermsThenKeywords ()
		{
			// A fresh scope keeps this index apart from any other test's index.
			var scope = "search-" + Guid.NewGuid ().ToString ("N");
			var indexer = new Indexer<Doc> (Docs (scope), scope);
			var progress = new List<int> ();
			indexer.ProgressUpdate += (s, e) => progress.Add (e.PercentComplete);
			indexer.BuildIndex ();

			Assert.True (indexer.IsIndexed);
			Assert.Equal (100, progress.Last ());
			// The order 1, 2, 3 follows the Docs layout: title start, then a term inside the
			// title, then a keyword.
			Assert.Equal (new[] { "1", "2", "3" }, indexer.GetSearchResults ("Digital").Select (d => d.Id));
			Assert.Equal (new[] { "3" }, indexer.GetSearchResults ("finance").Select (d => d.Id));
			Assert.Equal ("finance", indexer.LastSearchTerm);
			Assert.Equal (new[] { "3" }, indexer.GetSearchResultsByImportance ("digital assets", 2).Select (d => d.Id));
			// An empty search term gives no results rather than every node.
			Assert.Empty (indexer.GetSearchResults (""));
		}

		[Fact]
		public void RemovedIndexFindsNothingUntilRebuilt ()
		{
			var scope = "remove-" + Guid.NewGuid ().ToString ("N");
			var indexer = new Indexer<Doc> (Docs (scope), scope);
			indexer.BuildIndex ();
			indexer.RemoveIndex ();
			Assert.False (indexer.IsIndexed);

			// A search on a removed index builds it again first.
			Assert.Single (indexer.GetSearchResults ("annual"));
			// A new indexer over the same scope reports it as indexed, so the index is kept
			// outside the indexer object.
			Assert.True (new Indexer<Doc> (Docs (scope), scope).IsIndexed);
		}
	}
}
