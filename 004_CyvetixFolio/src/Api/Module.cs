/*
 * Represents one module element of a package's content XML: the constructor reads its attributes,
 * lets options override them, and loads its buttons, hotspots and tag filter ids. ParseItems fills
 * Items from the repository of the module type's definition, and GetTypedItems caches the items
 * matching FilterTags as a typed list. ResetFilters sets FilterTags to each tag set's baseline,
 * ApplyFilters drops the cache and marks IsFiltered for recalculation, and processing is handed to
 * the type's repository through the ProcessItem marker file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

using System.Linq;
using Cyvetix.ContentParsers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Parsers;

namespace Cyvetix.Folio.Api
{
	public class Module : ProcessItem
	{
		/* 
	<module
		type="gallery"
		id="main gallery">
	*/

		private List<ModuleItem> _items;

		public string Title { get; set; }
		public string MenuTitle { get; set; }
		public string Type { get; set; }
		public string Section { get; set; }
		public int Order { get; protected set; }
		public string Group { get; set; }
		public string GroupAll { get; set; }
		public XElement XmlNode { get; private set; }
		/// <summary>
		/// Indexes the filtered typed list rather than Items; -1 means no item is selected.
		/// </summary>
		public int CurrentIndex { get; set; }
		public string PackageId { get; private set; }

		public List<ModuleItem> Items
		{
			get { return _items; }
			set
			{
				_items = value;

				// Null this out so GetTypedItems knows
				// it needs to regenerate it
				_typedList = null;
			}
		}

		public List<CommandButton> Buttons => _buttons;
		private List<CommandButton> _buttons;

		public List<CommandHotspot> Hotspots => _hotspots;
		private List<CommandHotspot> _hotspots;

		public OptionsList Options = new OptionsList();
		public TagsList FilterTags = new TagsList();
		public List<string> Filters = new List<string>();

		public Module(PackageContext context, string id)
		{
			CurrentIndex = -1;
			_items = new List<ModuleItem>();
			_buttons = new List<CommandButton>();
			_hotspots = new List<CommandHotspot>();

			if (context != null)
			{
				PackageId = context.Id;
				Id = id;
				Path = context.Path;

				// The first module element whose id attribute equals the given id; when there is
				// none the constructor stops here, leaving Type, Title and the lists empty.
				XmlNode = context.ContentXml.Element("content").Elements("module")
					.Where(el => el.Attribute("id").Value == Id)
					.FirstOrDefault();

				if (XmlNode == null)
				{
					return;
				}

				Section = LoadAttribute(XmlNode, "section", false, "");
				if (string.IsNullOrWhiteSpace(Section))
				{
					Diagnostics.WriteWarning("Section attribute missing in module '{0}'", this.Id);
				}
				Type = LoadAttribute(XmlNode, "type", true, "");
				Title = LoadAttribute(XmlNode, "title");
				MenuTitle = LoadAttribute(XmlNode, "menu");
				Order = LoadAttributeAsInt(XmlNode, "order", false, 500);
				Group = LoadAttribute(XmlNode, "group");
				GroupAll = LoadAttribute(XmlNode, "groupAll");

				// Check for any options that override values
				LoadOptions(XmlNode, ref Options);
				// Each option falls back to the attribute value just read, so an attribute stands
				// unless an option of the same name is present.
				Title = Options.GetAsString("title", Title);
				MenuTitle = Options.GetAsString("menu", MenuTitle);
				Order = Options.GetAsInt("order", Order);
				Group = Options.GetAsString("group", Group);
				GroupAll = Options.GetAsString("groupAll", GroupAll);

				// Buttons
				CommandButtonParser cbp = new CommandButtonParser();
				cbp.LoadFromXml(this.XmlNode, context.Id, context.Path, true, ref this._buttons);

				// Hotspots
				var chs = new CommandHotspotParser();
				chs.LoadFromXml(this.XmlNode, context.Id, context.Path, true, ref this._hotspots);

				// Filters
				var filters = this.Options.GetAsString("tag-filter", "");
				// For example a "tag-filter" of "Colors, Sizes,," yields "colors" and "sizes":
				// empty entries are dropped and each id is trimmed and lower-cased.
				var filterSets = filters.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				foreach (var filterSet in filterSets)
				{
					Filters.Add(filterSet.Trim().ToLower());
				}
			}
		}

		public override void Dispose()
		{
			base.Dispose();
		}

		public bool ParseItems()
		{
			try
			{
				_typedList = null;    // Force the typed list to be regenerated

				// Without a definition for Type, Items is left as it was and the method still
				// returns true; any exception while loading returns false.
				ModuleDefinition definition = AppManager.Modules.Find(Type);
				if (definition != null)
				{
					this.Items = definition.LoadItemRepository().GetItems(this);
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			return
				$"[Module: Id={Id}, Title={Title}, MenuTitle={MenuTitle}, Type={Type}, Section={Section}, Order={Order}, Path={Path}, Group={Group}, GroupAll={GroupAll}, XmlNode={XmlNode}, CurrentIndex={CurrentIndex}, PackageId={PackageId}, IsFiltered={IsFiltered}, IsProcessed={IsProcessed}]";
		}

		private object _typedList;

		/// <summary>
		/// Get the items in this module as a typed list
		/// </summary>
		public List<ItemT> GetTypedItems<ItemT>() where ItemT : class
		{
			// If the list hasn't been created yet then
			// do it now and cache it for later.
			if (this._typedList == null)
			{
				List<ModuleItem> filteredItems = new List<ModuleItem>();

				// Only items whose tags match the current FilterTags are kept; the result stays
				// cached until Items is set, ParseItems runs or ApplyFilters is called.
				foreach (var item in Items)
				{
					if (item.Tags.DoesMatchTagsList(this.FilterTags))
					{
						filteredItems.Add(item);
					}
				}

				// Items that are not an ItemT become null entries rather than being dropped, so
				// positions stay aligned with the filtered list.
				this._typedList = filteredItems
					.Select(i => i as ItemT)
					.ToList();
			}

			return this._typedList as List<ItemT>;
		}

		public ItemT GetCurrentTypedItem<ItemT>() where ItemT : class
		{
			// CurrentIndex is checked against the unfiltered Items and then against the typed list
			// it actually indexes; out of range on either gives null.
			if ((CurrentIndex < 0) || (CurrentIndex >= this.Items.Count))
				return null;

			var typedItems = this.GetTypedItems<ItemT>();
			if ((typedItems == null) || (CurrentIndex >= typedItems.Count))
				return null;

			return typedItems[this.CurrentIndex];
		}

		/// <summary>
		/// Rebuilds FilterTags from scratch with, for each filter id naming a known tag set, its
		/// declared defaults, or all its option keys when it declares none; unknown ids are
		/// skipped. ApplyFilters must still be called for the cache and IsFiltered to notice.
		/// </summary>
		public void ResetFilters()
		{
			this.FilterTags.Clear();

			foreach (var tagSetId in this.Filters)
			{
				TagSet tagSet = AppManager.Content.Shell.TagSets.Find(tagSetId);
				if (tagSet != null)
				{
					// If there are no declared defaults, then default to all
					if (tagSet.Defaults.Count == 0)
					{
						foreach (var option in tagSet.Options)
						{
							this.FilterTags.Add(tagSet.Id, option.Key);
						}
					}
					else
					{
						foreach (var def in tagSet.Defaults)
						{
							this.FilterTags.Add(tagSet.Id, def);
						}
					}
				}
			}
		}

		/// <summary>
		/// Starts false, so IsFiltered reports false until ApplyFilters has been called at least
		/// once.
		/// </summary>
		bool _filtersChanged;
		bool _isFiltered;

		public bool IsFiltered
		{
			get
			{
				if (_filtersChanged)
				{
					_isFiltered = CalcIsFiltered();
					_filtersChanged = false;
				}

				return _isFiltered;
			}
		}

		public void ApplyFilters()
		{
			this._typedList = null;
			_filtersChanged = true;
		}

		/// <summary>
		/// True as soon as any tag set's selection differs from its baseline, which is the full
		/// option set when no defaults are declared and the defaults otherwise; a different count
		/// or a selected value outside the baseline both count. A tag set with no selection list,
		/// or an unknown id, counts as unfiltered.
		/// </summary>
		bool CalcIsFiltered()
		{
			foreach (var tagSetId in this.Filters)
			{
				TagSet tagSet = AppManager.Content.Shell.TagSets.Find(tagSetId);
				if (tagSet != null)
				{
					// If there are no declared defaults, then make sure
					// all options are checked
					if (tagSet.Defaults.Count == 0)
					{
						var filterList = this.FilterTags.FindList(tagSet.Id);
						if (filterList != null && (filterList.Count != tagSet.Options.Count))
						{
							return true;
						}
						if (filterList != null)
						{
							foreach (var filter in filterList)
							{
								if (!tagSet.Options.ContainsKey(filter))
								{
									return true;
								}
							}
						}
					}
					// Else make sure only those option defaults
					// are checked
					else
					{
						var filterList = this.FilterTags.FindList(tagSet.Id);
						if (filterList != null && (filterList.Count != tagSet.Defaults.Count))
						{
							return true;
						}
						if (filterList != null)
						{
							foreach (var filter in filterList)
							{
								if (!tagSet.Defaults.Contains(filter))
								{
									return true;
								}
							}
						}
					}
				}
			}

			return false;
		}

		protected override bool SupportsProcessing
		{
			get
			{
				// True only when the type's definition exists and its repository's type is one
				// ModuleItemRepository reports as supporting processing; a repository is loaded on
				// each read.
				ModuleDefinition definition = AppManager.Modules.Find(Type);
				if (definition != null)
				{
					var repository = definition.LoadItemRepository();
					if ((repository != null) && ModuleItemRepository.SupportsProcessing(repository.GetType()))
					{
						return true;
					}
				}

				return false;
			}
		}

		protected override bool HandleProcessing(ref ProcessingStatus status)
		{
			// Stays true when Type has no definition, so Process then writes the marker;
			// exceptions are tracked with the module and package ids and reported as failure.
			var result = true;

			try
			{
				// Get the definition 
				ModuleDefinition definition = AppManager.Modules.Find(Type);
				if (definition != null)
				{
					var repository = definition.LoadItemRepository();
					result = repository.Process(this, ref status);
				}
			}
			catch (Exception e)
			{
				TrackingManager.TrackException(e, $"Processing: module={Id}, package={PackageId}");
				result = false;
			}

			return result;
		}
	}
}
