using System;
using System.Linq;
using Android.Widget;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;
using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// The options of the module's tag sets, each shown checked while the module's filter holds
	/// it; a tap turns the option on or off and filters the module's items at once.
	/// </summary>
	public class AndroidTagsSelectorController : TagsSelectorController
	{
		public override void Invoke (ModuleContext moduleContext, Action callback)
		{
			var module = moduleContext.Module;
			var options = (from setId in module.Filters
			               let set = AppManager.Content.Shell.TagSets.Find (setId)
			               where set != null
			               from option in set.Options
			               select new TagOption (module, set, option.Key, option.Value)).ToList ();

			FormActivity.Show (Resource.Layout.tags_selector, Resource.String.tags_title, form => {
				var list = form.FindViewById<ListView> (Resource.Id.tags_options);
				list.Adapter = new ArrayAdapter<TagOption> (form, Android.Resource.Layout.SimpleListItem1, options);
				list.ItemClick += (sender, e) => {
					var option = options [e.Position];
					if (option.IsChecked)
						module.FilterTags.Remove (option.Set.Id, option.Key);
					else
						module.FilterTags.Add (option.Set.Id, option.Key);
					module.ApplyFilters ();
					moduleContext.ViewController.ReloadItems ();
				};
				form.Closed = closed => {
					if (callback != null)
						callback ();
				};
			});
		}

		/// <summary>
		/// One option of a tag set, shown as "[x] Set: Option" while the filter holds it.
		/// </summary>
		private class TagOption
		{
			private readonly Module _module;

			public TagOption (Module module, TagSet set, string key, string title)
			{
				_module = module;
				Set = set;
				Key = key;
				Title = title;
			}

			public TagSet Set { get; private set; }

			public string Key { get; private set; }

			public string Title { get; private set; }

			public bool IsChecked {
				get { return _module.FilterTags.Exists (Set.Id, Key); }
			}

			public override string ToString ()
			{
				return (IsChecked ? "[x] " : "[ ] ") + Set.Title + ": " + Title;
			}
		}
	}
}
