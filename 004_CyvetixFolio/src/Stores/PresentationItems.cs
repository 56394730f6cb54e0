using System;
using System.Collections.Generic;
using Cymetra;
using Cyvetix.Folio.Models;
using System.Linq;
using System.Linq.Expressions;

namespace Cyvetix.Folio.Stores
{
	/// <summary>
	/// A persistent store for the <see cref="PresentationItem"/> model.
	/// </summary>
	public class PresentationItems : Store<PresentationItem>
	{
		#region Public instance constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Cyvetix.Folio.Stores.PresentationItems"/> class.
		/// </summary>
		public PresentationItems() : base(new FolioSource())
		{
			// Waits up to a second for a locked database before a statement fails.
			Source.BusyTimeout = TimeSpan.FromSeconds(1);
		}
		#endregion

		#region Public instance methods

		/// <summary>
		/// Gets an item by identifier.
		/// </summary>
		/// <returns>A presentationItem.</returns>
		/// <param name="id">The item identifier.</param>
		public PresentationItem GetById(int id)
		{
			return GetAllComposable().Where(p => p.ID == id).FirstOrDefault();
		}

		/// <summary>
		/// Gets items by presentation identifier.
		/// </summary>
		/// <returns>A collection of presentationItem instances</returns>
		/// <param name="presentationId">A presentation's identifier.</param>
		public List<PresentationItem> GetByPresentationId(int presentationId)
		{
			return GetAllComposable().Where(p => p.PresentationID == presentationId).OrderBy(p => p.Order).ToList();
		}

		/// <summary>
		/// As an optimization we return this as a non-evaluated Linq Enumerable.
		/// This allowss better avoidance of re-querying. All elements of the returned
		/// result should be used immediately after acquiring.
		/// </summary>
		/// <param name="presentationId">Presentation identifier.</param>
		///
		/// <returns>A collection of presentationItem instances</returns>
		///
		public IEnumerable<PresentationItem> GetByPresentationIdComposable(int presentationId)
		{
			return GetAllComposable().Where (p => p.PresentationID == presentationId);
		}

		/// <summary>
		/// Adds an item to the store.
		/// </summary>
		/// <returns>The identifier assigned to the added item.</returns>
		/// <param name="item">The item to add.</param>
		/// <remarks>
        /// <para><b>Important:</b> When adding a new instance to the store you should NEVER assign a value to the <see cref="StoreModel.ID"/> property. This value will be calculated and assigned by the store when the instance is inserted.</para>
		/// </remarks>
        public override long Add(PresentationItem item)
        {
			var id = AddWithoutNotification(item);

			OnStoreChanged();

			return id;
        }

		/// <summary>
		/// Inserts without raising the change event, letting callers batch inserts and notify once.
		/// </summary>
		public long AddWithoutNotification(PresentationItem item)
        {
			// A negative Order means append: slides count among all slides, other items only among
			// their module type.
			if (item.Order < 0)
			{
				var existing = 0;

				if (item.IsSlide)
				{
					existing = GetByPresentationIdComposable(item.PresentationID).Where(pi => pi.IsSlide).Count();
				}
				else
				{
					existing = GetByPresentationIdComposable(item.PresentationID).Where(pi => pi.ModuleType == item.ModuleType && !pi.IsSlide).Count();
				}

				// Orders are zero-based, so the current count is the next free slot: with 3 slides
				// the new one gets 3.
				item.Order = existing; 
			}

			return Source.Insert(item);
        }

		protected List<PresentationItem> GetForPresentationByType(int presentationId, string type)
		{
            List<PresentationItem> items;

			if (type == "slides")
			{
				items = GetByPresentationIdComposable(presentationId).Where(pi => pi.IsSlide).OrderBy(pi => pi.Order).ToList();
			}
			else
			{
                items = GetByPresentationIdComposable(presentationId).Where(pi => pi.ModuleType == type && !pi.IsSlide).OrderBy(pi => pi.Order).ToList();
			}

			return items;
		}

		/// <summary>
		/// Slides and each non-slide module type keep separate order sequences, each renumbered on
		/// its own.
		/// </summary>
		public bool FixupOrdersForPresentationItems(IEnumerable<PresentationItem> items)
		{
			var modified = false;

			// fixup slides first
			if (FixupOrdersForPresentationItemsByType(items, "slides"))
			{
				modified = true;
			}

			// fixup other module items, for each module type
			foreach (var pi in Compare.DistinctBy(items.Where(pi => !pi.IsSlide), p => p.ModuleType))
			{
				if (FixupOrdersForPresentationItemsByType(items, pi.ModuleType))
				{
					modified = true;
				}
			}

			return modified;
		}

		/// <summary>
		/// Renumbers the items of one type to 0, 1, 2… in their current order, writing only rows
		/// that change; true if any changed.
		/// </summary>
		public bool FixupOrdersForPresentationItemsByType(IEnumerable<PresentationItem> items,   string type)
		{
			// Correct any bad ordering within the items

			if (type == "slides")
			{
				items = items.Where(i => i.IsSlide);
			}
			else
			{
				items = items.Where(i => !i.IsSlide && i.ModuleType == type);
            }

			var modified = false;

			var y = 0;

			foreach (var z in items.OrderBy(i => i.Order))
			{
				if (z.Order != y)
				{
					Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = " + y + " WHERE ID = {0}", z.ID));

                    modified = true;
				}

				y++;
			}

			return modified;
		}

		/// <summary>
		/// Indexes are positions in the type's sorted list, not Order values; both are mapped to
		/// stored orders first.
		/// </summary>
		public void ReorderForPresentationByType(int presentationId, string type, int srcIndex, int destIndex)
		{
            if (srcIndex == destIndex || srcIndex < 0 || destIndex < 0)
                return;
            
			var tableFilter = "";
			var filterArgs = new object[0];

			if (type == "slides")
			{
				tableFilter = string.Format("PresentationID = '{0}' AND IsSlide = '1' ", presentationId);
			}
			else
			{
                tableFilter = string.Format("PresentationID = '{0}' AND ModuleType = ? AND IsSlide = '0' ", presentationId);
				filterArgs = new object[] { type };
			}

			// An index outside the list gives -1, which raises the exception below.
			var s = GetExistingByIndex(presentationId, type, srcIndex);
			var d = GetExistingByIndex(presentationId, type, destIndex);

			if (s < 0 || d < 0) 
			{
				throw new Exception("Invalid indexes while moving presentation item");
			}

			Source.BeginTransaction();

			try
			{
				// Moving up, e.g. order 3 to 1: rows from 1 up shift by one, the source (now at 4)
				// goes to 1, then rows above 3 close the gap.
				if (s > d)
				{
					// Move up, ex. drag D2 to D1

					// shift up all tiles higher than destination up one position
					var shiftUpResults = Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = ([Order] + 1) WHERE {0} AND [Order] >= '{1}'", tableFilter, d), filterArgs);

					// now put source at the position of element it was dropped next to (it will cover the one we just shifted up)
					shiftUpResults = Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = '{0}' WHERE {1} AND [Order] = '{2}'", d, tableFilter, s + 1), filterArgs);

					// now shift down all tiles lower than source down
					shiftUpResults = Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = [Order] - 1 WHERE {0} AND [Order] > {1}", tableFilter, s), filterArgs);
				}
				else if (d > s)
				{
					// Move down, ex. drag A2 to A4

					var results = Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = -1 WHERE {0} AND [Order] = '{1}'", tableFilter, s), filterArgs);

					results = Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = ([Order] - 1) WHERE {0} AND [Order] > '{1}' AND [Order] <= '{2}'", tableFilter, s, d), filterArgs);

					results = Source.Execute(string.Format("UPDATE PresentationItem SET [Order] = '{0}' WHERE {1} AND [Order] = '-1'", d, tableFilter), filterArgs);
                }  

				Source.Commit();
			}
			finally
			{
				Source.Rollback();
			}
		}

		// returns -1 if the index doesn't exist
		private int GetExistingByIndex(int presentationId, string type, int index)
		{
            var items = GetForPresentationByType(presentationId, type);

            if (index >= items.Count || index < 0)
                return -1;
            
			return items[index].Order;
		}
		
		/// <summary>
		/// Deleting leaves a gap, so the remaining items of the same type are renumbered.
		/// </summary>
		public override void Delete(PresentationItem item)
		{
			InternalDelete(item);

			// Correct any bad ordering afterwards

			var items = GetByPresentationId(item.PresentationID);
			FixupOrdersForPresentationItemsByType(items, item.IsSlide ? "slides" : item.ModuleType);
		}

		public void DeleteForPresentationByType(int presentationId, string type, int index)
		{
			if (index < 0)
				return;
            
			var items = GetForPresentationByType(presentationId, type);

			if (index >= items.Count) 
			{
				return;
			}

			var existing = items[index];

			Delete(existing);

			// Correct any bad ordering afterwards

			var allItems = GetByPresentationId(presentationId);
			FixupOrdersForPresentationItemsByType(allItems, type);
		}

		/// <summary>
		/// Items are read before the delete so their custom slide state can still be removed
		/// afterwards.
		/// </summary>
		public void DeleteAllForPresentation(int presentationId)
		{
            var items = GetByPresentationId(presentationId);

			var filter = string.Format("PresentationID = '{0}' ", presentationId);

			Source.BeginTransaction();

			try
			{
				Source.Execute(string.Format("DELETE FROM PresentationItem WHERE {0}", filter));

				foreach (var item in items)
				{
					// make sure to delete all state objects if needed
					if (item.ModuleId == "custom")
					{
						CustomSlideState.Delete(item.ModuleItemId);
					}
				}



				Source.Commit();
            }
			finally
			{
				Source.Rollback();
            }
		}

		/// <summary>
		/// The item list is taken before deleting so custom slide state can be cleaned up for each
		/// one.
		/// </summary>
		public void DeleteAllForPresentationByType(int presentationId, string type)
		{
            var items = GetForPresentationByType(presentationId, type);

			var filter = "";
			var filterArgs = new object[0];

			if (type == "slides")
			{
				filter = string.Format("PresentationID = '{0}' AND IsSlide = '1' ", presentationId);
			}
			else
			{
				filter = string.Format("PresentationID = '{0}' AND ModuleType = ? AND IsSlide = '0' ", presentationId);
				filterArgs = new object[] { type };
			}

			Source.BeginTransaction();

			try
			{
				Source.Execute(string.Format("DELETE FROM PresentationItem WHERE {0}", filter), filterArgs);

                foreach (var item in items)
                {
					// make sure to delete all state objects if needed
					if (item.ModuleId == "custom")
					{
						CustomSlideState.Delete(item.ModuleItemId);
					}
                }

				Source.Commit();
			}
			finally
			{
				Source.Rollback();
			}
		}

		private void InternalDelete(PresentationItem item)
		{
			// make sure to delete all state objects if needed
			if (item.ModuleId == "custom")
			{
				CustomSlideState.Delete(item.ModuleItemId);
			}

			base.Delete(item);
        }

		/// <summary>
		/// Notifies objects subscribed to the <see cref="Changed"/> event when changes are made to the stored collection of presentation items.
		/// </summary>
		/// <remarks>
		/// Overrides the base method in order to signal that the presentations have changed.
		/// </remarks>
		protected override void OnStoreChanged()
		{
			// Every item change is also announced app-wide as a change to presentations.
			base.OnStoreChanged();

			AppManager.Events.FirePresentationsChanged();
		}
		#endregion
	}
}
