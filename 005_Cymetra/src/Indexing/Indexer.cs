using System;
using System.Collections.Generic;
using System.Linq;
using Cymetra.SQLite;

namespace Cymetra.Indexing
{
	// DataT is the class that is to be indexed: As we're using generics here, DataT can be any
	// class that implements a certain interface (defined within where section)
	public class Indexer<DataT> where DataT: INode
	{
		/// <summary>
		/// Static, so one lock is shared by every Indexer of every DataT and scope, and builds and
		/// removals of different scopes run one at a time.
		/// </summary>
		private static object _lockObj = new object();

		// Evento para notificar actualizaciones de progreso
		public event ProgressUpdateHandler ProgressUpdate;

		public string Scope { get; private set; }

		public List<DataT> Nodes { get; private set; }

		/// <summary>
		/// Stores the term used on last query performed (GetSearchResults)
		/// </summary>
		public string LastSearchTerm { get; private set; }		

		/// <param name="nodes">All the original source nodes, the indexer will maintain a 
		/// list of strings representing the source nodes, but no references to the source ones.
		/// Therefore, these ones can be disposed if not needed. When searched, real results are returned</param>
		/// <param name="scope">A scope is a logical name used to split different parts of the index (i.e. the global search, and the tags search)</param>
		public Indexer(List<DataT> nodes, string scope)
		{
			Nodes = nodes;
			Scope = scope;
			LastSearchTerm = "";

			// Tells if the indexer is indexed (within DB file) or not
			_indexed = null;
		}

		// Provides the index. If the index is not available, this method tries to blocks the caller and build the index.
		private Index GetIndex()
		{
			var index = new Index();

			// IsIndexed caches its first answer, so the physical check on the opened index picks
			// up a scope built by another instance after that answer was cached.
			if (!IsIndexed && !index.IsScopeIndexed (Scope)) 
			{
				BuildIndex ();
			}

			return index;
		}

		public List<DataT> GetSearchResultsByImportance(string searchedTerm, int importance, int limit = 50)
		{
			var tracer = Tracing.StartTimer ("Searching index by importance for '{0}'", searchedTerm);

			List<IndexRef> searchResults = new List<IndexRef>();

			if (!String.IsNullOrEmpty (searchedTerm)) 
			{
				using (var index = GetIndex ()) 
				{
					if (!String.IsNullOrEmpty (searchedTerm)) 
					{
						string terms = searchedTerm.ToLower ();

						// The exact match works because Field is stored lowercased. Take runs
						// before OrderBy, so the limit picks arbitrary matches, which are then
						// sorted by title.
						searchResults = index.GetByScope (Scope).Where (r => r.Field == terms && r.Importance == importance).Take (limit).OrderBy (r => r.NodeTitle).ToList();
					}
				}
			}

			// Now let's return the 'real' objects from the node references we found.
			tracer.TraceElapsedMilliseconds ("Search returned {0} results", searchResults.Count);

			// The join keeps search order and drops refs whose NodeId has no node in Nodes, so the
			// result can be shorter than the refs found.
			return searchResults.Join (Nodes, r => r.NodeId, n => n.Id, (r, n) => n).ToList (); 
		}
	
		/// <summary>
		/// Performs a search into the current index. Returns objects that matches the indexed term.
		/// </summary>
		/// <returns>The search results.</returns>
		/// <param name="searchedTerm">Searched term.</param>
		/// <param name="limit">Limit the index search to this amount of results</param>
		public List<DataT> GetSearchResults(string searchedTerm, int limit = 50)
		{
			var tracer = Tracing.StartTimer ("Searching index for '{0}'", searchedTerm);

			List<IndexRef> searchResults = new List<IndexRef>();

			if (!String.IsNullOrEmpty (searchedTerm)) 
			{
				using (var index = GetIndex ()) 
				{
                    if (!String.IsNullOrEmpty (searchedTerm)) 
    				{
    					string terms = searchedTerm.ToLower ();
    
    					// We're trying to return n terms starting with the search terms (i.e. 'Digital' will brings 'Digital Journal' and not 'Global Digital')
    					int takeLimit = 500;
    					// First pass: titles (importance 0) that start with the term. For
    					// 'digital' it brings 'digital journal' but not 'global digital'.
    					searchResults = index.GetByScope (Scope)
    						.Where (r => r.Field.StartsWith(terms) && r.Importance == 0)
    						.Take (takeLimit).OrderBy(r => r.Field).ToList ();
    
    					// Later passes can add refs already found, because a title that starts
    					// with the term also contains it. DistinctBy on NodeId removes these
    					// duplicates.
    					if (searchResults.Count < takeLimit) 
    					{
    						// Ok, so we don't have enough results, let's bring some less important ones
    						var moreResults = index.GetByScope (Scope)
    							.Where (r => r.Importance == 0 && r.Field.Contains (terms))
                                .Take (takeLimit - searchResults.Count).OrderBy(r => r.Field).ToList ();
    
    						searchResults.AddRange (moreResults);
    
    						// Last pass takes any field holding the term, keywords included, with
    						// titles and the earliest keywords first. Up to 500 refs are gathered
    						// before the distinct and the limit cut.
    						if (searchResults.Count < takeLimit) 
    						{
    							// Yet not enough... last chance to bring pretended anything that has it within keywords 
    							var moreResults2 = index.GetByScope (Scope)
    								.Where (r => r.Field.Contains (terms))
    								.Take (takeLimit - searchResults.Count).OrderBy(r => r.Importance).ToList ();
    
    							searchResults.AddRange (moreResults2);
    						}
    					}
    
    					// Distinct: remove found terms from field names in which it has appeared more than once.
    					searchResults = searchResults.DistinctBy (m => m.NodeId).Take (limit).ToList ();
    				}
                }
			}

			// Only this method sets it, even when the term is null or empty.
			LastSearchTerm = searchedTerm;

			// Now let's return the 'real' objects from the node references we found.
			tracer.TraceElapsedMilliseconds ("Search returned {0} results", searchResults.Count);

			return searchResults.Join (Nodes, r => r.NodeId, n => n.Id, (r, n) => n).ToList (); 
		}

		/// <summary>
		/// Removes the current index
		/// </summary>
		public void RemoveIndex()
		{
			if (IsIndexed) 
			{
				lock (_lockObj) 
				{
					// Checking on lock: another thread might be inside this method while we're waiting for the resource to free
					if (IsIndexed)
					{
						var tracer = Tracing.StartTimer ("Destroying file index for '{0}'", Scope);

						OnProgressUpdate ("Removing indexes...");

						using (var index = new Index()) 
						{
							index.DeleteForScope (Scope);

							tracer.TraceElapsedSeconds ("File index destroyed: {0} remain", index.GetByScope(Scope).ToList().Count);
						}

						// Set only after the rows for this scope are deleted, so a later
						// BuildIndex rebuilds from Nodes.
						_indexed = false;
					}
				}
			}
		}

		/// <summary>
		/// Gets wether the indexer has finished building or not
		/// </summary>
		private bool? _indexed;
		public bool IsIndexed
		{
			get
			{
				if (!_indexed.HasValue) 
				{
					// Let's retrieve information from physical file
					var index = new Index ();
					// Read once from the index file and cached. Later changes made through another
					// instance are not seen here.
					_indexed = index.IsScopeIndexed (Scope);
				}

				return _indexed.Value;
			}
		}
	
		/// <summary>
		/// Builds the index.
		/// </summary>
		public void BuildIndex()
		{
			BuildIndex ("Indexing...");
		}

		/// <summary>
		/// Builds the index.
		/// </summary>
		/// <param name="status">The status that appears as progress</param>
		public void BuildIndex(string status)
		{
			if (!IsIndexed) 
			{
				lock (_lockObj) 
				{
					// Checking on lock: another thread might be inside this method while we're waiting for the resource to free
					// So it hopefully finished what we're trying to do now...
					if (!IsIndexed) 
					{
						var tracer = Tracing.StartTimer ("Building file index for '{0}'", Scope);
						OnProgressUpdate (status, 0);

						// First index each word within the title 
						using (var index = new Index()) 
						{
							int added = 0;

							// Pooling all this thing
							var pool = new ProcessingPool<DataT>(minimumPercentageUpdate: 5);

							// Each node yields one title row with importance 0, then one row per
							// non-empty keyword with importance 1, 2, ... in list order. "a, b"
							// gives a=1 and b=2.
							pool.AddJobs (Nodes, status, (node) => 
								{
									var r = new IndexRef() {
										Scope = Scope,
										NodeId = node.Id,
										NodeTitle = node.Title,
										Field = node.Title,
										Importance = 0
									};

									index.Add (r);
									added++;

									// Keywords must not be null, or Split throws.
									Tracing.Trace ("Indexing {0}: {1}", node.Title, node.Keywords);
									var keywords = node.Keywords.Split (new char[]{ ',' }, StringSplitOptions.RemoveEmptyEntries);
									for (int x = 0; x < keywords.Length; x++) 
									{
										var keyword = keywords [x].Trim ();

										r = new IndexRef() {
											Scope = Scope,
											NodeId = node.Id,
											NodeTitle = node.Title,
											Field = keyword,
											Importance = x + 1
										};

										index.Add (r);
										added++;
									}
								}
							);

							// Subscribed only while processing, so pool progress is relayed as
							// this indexer's events and the handler is dropped before the pool is
							// disposed.
							pool.ProgressUpdate += HandleProgressUpdate;
							pool.ProcessJobs ();
							pool.ProgressUpdate -= HandleProgressUpdate;
							pool.Dispose ();

							tracer.TraceElapsedSeconds ("File index build completed");
							Tracing.Trace ("File index contains {0}, {1} added", index.GetByScope (Scope).ToList().Count, added);
						}

						// Set only after all jobs finish. An exception leaves _indexed as it was,
						// so a later call retries.
						_indexed = true;
					}
				}
			}
		}

		protected void OnProgressUpdate(string description, int percentComplete = -1)
		{
			// Both raisers skip when there are no subscribers. The handler receives this indexer
			// as sender, never the pool.
			if (this.ProgressUpdate != null) 
			{
				this.ProgressUpdate (this, new ProgressUpdateEventArgs (percentComplete, description));
			}
		}
				
		private void HandleProgressUpdate(object sender, ProgressUpdateEventArgs data)
		{
			if (this.ProgressUpdate != null) 
			{
				this.ProgressUpdate (this, data);
			}
		}
	}
}
