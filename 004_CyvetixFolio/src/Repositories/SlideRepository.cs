/*
 * Converts issues into slides, and converts a list of presentation slides back into a page
 * collection the viewer can show. LoadItems parses every issue under the module's "issues" element
 * and emits one Slide per page, stamped with the module's ids. AsPages wraps the given slides in
 * an Issue with one page and one group per slide. It also adds a pin context for exporting the
 * slides and the assets each page needs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.ContentParsers;
using Cymetra.UI;
using Cymetra.Viewer;
using Cymetra.Assets;
using Cymetra.Validation;

namespace Cyvetix.Folio.Repositories
{
	public class SlideRepository : ModuleItemRepository
	{
		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.Slide();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			var items = new List<ModuleItem>();

			try
			{
				TrackParsingBegin(module);

				// read all issues and import their pages as slides
				foreach (var issue in TryParseItems(module.XmlNode.Element("issues"), "issue"))
				{
					var issueId = LoadAttribute(issue, "id", true);

					// parse issue
					var collection = new ContentParsers.IssueParser().ParseIssue(issueId, module.Path, issue);

					// convert issue into slide pages
					foreach (var p in collection.Pages)
					{
						var slide = new Slide();

						slide.ImagePath = p.GetImagePath(PageImageType.Source);

						// Every slide from one issue gets the collection's Id, so the Id alone
						// does not tell slides apart.
						slide.Id = collection.Id;

						slide.ModuleId = module.Id;
						slide.PackageId = module.PackageId;
						slide.ModuleType = module.Type;

						items.Add(slide);
					}
				}
			}
			catch (Exception e)
			{
				// Any exception stops parsing of all remaining issues, but the slides gathered so
				// far are still returned.
				Diagnostics.WriteWarning("'{0}' threw exception '{1}'", GetParsingName(), e.Message);
			}

			return items;
		}

		public static Cyvetix.Folio.Models.Issue AsPages(List<PresentationModuleItem> slides, string title)
		{
			var pages = new Models.Issue();

			pages.Collection = new Cymetra.Viewer.Collection("slides-" + title);

			pages.Collection.Title = title;

			// define the pin item context, that is how this item can export itself to other modules

			var ctx = new PinItemContext();

			// "Current slide" is always offered; "All slides" is added only when there are at
			// least two slides.
			ctx.AddType(PinItemType.OneToSlides, "Current slide");

			if (slides.Count > 1)
			{
				ctx.AddType(PinItemType.AllToSlides, "All slides");
			}

			// The resolver reads pages.SelectedIndex when it runs, not when it is built, so it
			// pins whichever slide is selected at that moment.
			ctx.Resolver = (type, items) =>
			{
				if (type == PinItemType.OneToSlides)
				{
					items.Add(new PinItem(slides[pages.SelectedIndex], slides[pages.SelectedIndex].Position));
				}
				else if (type == PinItemType.AllToSlides)
				{
					for (var x = 0; x < slides.Count; x++)
					{
						 items.Add(new PinItem(slides[x], slides[x].Position));
					}
				}
			};

			pages.PinItemContext = ctx;

			var s = new Cymetra.Viewer.Section("s1");

            s.Title = "All Pages";

			var i = 0;

			foreach (var item in slides)
			{
				// Page ids are zero-based and the shown number is one-based. For example, the
				// third slide gets id "2" and definition "3", and "3" is also passed when building
				// its image paths.
				var pagenum = (i + 1).ToString();

				var p = new Models.SlidePage(i.ToString(), pages.Collection, item);

				p.Title = item.Description; 
				p.Type = PageContentType.ContentImage;

				p.Definition = pagenum;

				p.SetSourceImagePathComponents(item.GetImagePath(ImagePathType.Full, pagenum),
					item.GetImagePath(ImagePathType.Full, pagenum),
					item.GetImagePath(ImagePathType.Progressive, pagenum));

				pages.Collection.Pages.Add(p);

				// for issue-to-issue, copy all assets
				// or if it's a command based slide, copy any assets for the hotspots

				if (item.OriginalItem.GetType() == typeof (Issue))
				{
					var iss = item.OriginalItem as Issue;

					// Editor width falls back from editorWidth to pageWidth to 0; with only a
					// pageWidth of "1024" set, the result is 1024.
					p.EditorWidth = Convert.ToInt32(iss.Collection.GetOption("editorWidth", iss.Collection.GetOption("pageWidth", "0")));

					// Copies the non-null assets of the source page whose Id equals the slide's
					// Position.
					foreach (var asset in iss.Collection.Pages.Where(p2 => p2.Id == item.Position).First().Assets)
					{
						if (asset != null)
						{
							p.Assets.Add(asset);
						}
					}
				}
				else
				{
                    var resource = item.OriginalItem as ModuleItem;

					foreach (var ch in resource.Hotspots)
					{
						// Hotspot assets are looked up by id in the shell's asset list, and ids
						// with no match are skipped.
						var asset = AppManager.Content.Shell.Assets.Find(ch.AssetId);

						if (asset != null)
						{
							p.Assets.Add(asset);
						}
					}
				}

				// Each page also gets its own one-page group, titled like the page and using the
				// progressive image as its thumbnail.
				var g = new Group();

				g.Section = "";
				g.Title = p.Title;
				g.Thumbnail = item.GetImagePath(ImagePathType.Progressive, pagenum);

				g.Pages.Add(p);

				pages.Collection.Groups.Add(g);

				i++;
			}

			return pages;
		}
	}

}
