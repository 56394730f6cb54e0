using System.Collections.Generic;

namespace Cyvetix.Folio.Api
{
	/// <summary>
	/// Tags grouped by tag set id; ids and tags are stored in lower case so lookups ignore case.
	/// </summary>
	public class TagsList
	{
		private Dictionary<string, List<string>> _tags;
		
		
		//
		// Methods
		//
		public override string ToString ()
		{
			// A null map means no tag was ever added or the list was cleared.
			if (_tags == null)
			{
				return "empty";
			}
			
			var result = "";
			foreach (var kvp in _tags)
			{
				result += "{" + kvp.Key + ":";
				foreach (var tag in kvp.Value)
				{
					result += tag + " ";
				}
				result += "}";
			}
			
			return result;
		}
		
		public void Add (string tagSetId, string tag)
		{
			// Make sure both values are lower-case
			tag = tag.ToLower ();
			tagSetId = tagSetId.ToLower ();
			
			if (_tags == null)
			{
				_tags = new Dictionary<string, List<string>> ();
			}
			
			// Add the kvp into the list
			if (!_tags.ContainsKey (tagSetId))
			{
				_tags.Add (tagSetId, new List<string> ());
			}
			
			// Add the tag
			if (!_tags[tagSetId].Contains (tag))
			{
				_tags[tagSetId].Add (tag);
			}
		}
		
		public void Remove (string tagSetId, string tag)
		{
			// Make sure both values are lower-case
			tag = tag.ToLower ();
			tagSetId = tagSetId.ToLower ();
			
			// We don't need to do anything in this case
			if (_tags == null)
			{
				return;
			}
			
			// Nothing in list with that tagset key?
			if (!_tags.ContainsKey (tagSetId))
			{
				return;
			}
			
			// Remove the tag if it is in there
			if (_tags[tagSetId].Contains (tag))
			{
				_tags[tagSetId].Remove (tag);
			}
		}
		
		public bool Exists (string tagSetId, string tag)
		{
			// Make sure both values are lower-case
			tag = tag.ToLower ();
			tagSetId = tagSetId.ToLower ();
			
			// No list, so it doesn't exist ...
			if (_tags == null)
			{
				return false;
			}
			
			// Nothing in list with that tagset key?
			if (!_tags.ContainsKey (tagSetId))
			{
				return false;
			}
			
			// Check whether the tag is in there
			if (_tags[tagSetId].Contains (tag))
			{
				return true;
			}
			
			return false;
		}
		
		public bool ContainsList (string tagSetId)
		{
			// Make sure both values are lower-case
			tagSetId = tagSetId.ToLower ();
			
			// No list, so it doesn't exist ...
			if (_tags == null)
			{
				return false;
			}
			
			return _tags.ContainsKey (tagSetId);
		}
		
		public List<string> FindList (string tagSetId)
		{
			// Make sure both values are lower-case
			tagSetId = tagSetId.ToLower ();
			
			// No list, so it doesn't exist ...
			if (_tags == null)
			{
				return null;
			}
			
			// Throws if the map exists but has no list for this id, while a null map returns null;
			// call ContainsList first.
			return _tags[tagSetId];
		}
		
		public void Clear ()
		{
			// Resets to the same no-tags state as a new list, which DoesMatchTagsList treats as
			// matching everything.
			_tags = null;
		}
		
		/// <summary>
		/// Determines whether this filter's tag sets will match a given list of tags on an item.
		/// </summary>
		/// <returns><c>true</c> if this instance does match tags list the specified filterList; otherwise, <c>false</c>.</returns>
		/// <param name="filterList">The list of tags that we want to use to filter and item</param>
		public bool DoesMatchTagsList (TagsList filterList)
		{
			// This item has no tags, so it can be shown
			if (_tags == null)
			{
				// An untagged item passes every filter.
				return true;
			}
			
			// Readability
			var itemTagsTable = _tags;
			var filterTagsTable = filterList._tags;
			
			// Check for item tags list
			if (filterTagsTable != null)
			{
				foreach (var tagSet in filterTagsTable)
				{
					bool categoryMatched = false;
					
					// If there are no tags in the filter list, but there is a tags, then it's a match
					if (tagSet.Value.Count == 0)
					{
						// If the item also doesn't have the list, or doesn't have any tags, then it's a match!
						if (itemTagsTable.ContainsKey (tagSet.Key) == false || itemTagsTable[tagSet.Key].Count == 0)
						{
							categoryMatched = true;
							continue;
						}
					}
					
					// Find  the tag sets we want to check for
					if (itemTagsTable.ContainsKey (tagSet.Key))
					{
						// At least one of these tags must apply
						var itemSet = itemTagsTable[tagSet.Key];
						foreach (var tag in tagSet.Value)
						{
							if (itemSet.Contains (tag))
							{
								categoryMatched = true;
								break;
							}
						}
					}
					
					// If we failed to find a matching tag in this category, it means we can't match the overall thing ...
					if (categoryMatched == false)
					{
						return false;
					}
				}
			}
			
			return true;
		}
	}
}
