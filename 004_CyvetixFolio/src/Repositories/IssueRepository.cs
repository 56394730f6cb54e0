/*
 * Loads issues for a module, either parsed from the module's own XML or looked up by id in another
 * package's content XML, and then renders their page images. Each loaded Issue gets its Collection
 * from IssueParser and a pin menu over its pages. Issues whose collection cannot be built are left
 * out. ProcessItems queues one job per page of every issue on a single-worker pool.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using Cymetra;
using Cymetra.Assets;
using Cymetra.Viewer;
using Cyvetix.ContentParsers;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Repositories
{
	public class IssueRepository : ModuleItemRepository
	{
		#region Constructor
		public IssueRepository()
		{
		}

		#endregion

		#region Implementation
		protected override bool ProcessItems(Module module, ref ProcessingStatus status)
		{
			status.WriteLogMessage("Processing {0}...", module.Title);

			ProcessingPool<Page> pool	= new ProcessingPool<Page>(1);
			var issues					= this.GetItems<Issue>(module);
			foreach(Issue issue in issues) {
				foreach(Page page in issue.Collection.Pages) {
					pool.AddJob(page, (obj) => {
						obj.ProcessImages();
					});
				}
			}
			// A ref parameter cannot be captured by the lambda, so the handler uses this local
			// copy of status.
			var currentStatus			= status;
			pool.ProgressUpdate += (object sender, ProgressUpdateEventArgs data) => {
					currentStatus.WriteStatusChange(data.PercentComplete);
				};
			pool.ProcessJobs();
			return true;
		}

		protected override ModuleItem GetDefaultItem(Module module)
		{
			return new Models.Issue();
		}

		protected override List<ModuleItem> LoadItems(Module module)
		{
			List<ModuleItem> items = new List<ModuleItem>();

			try
			{
				this.TrackParsingBegin(module);
				foreach (var node in this.TryParseItems(module.XmlNode.Element("issues"), "issue", false)) {
					var id				= this.LoadAttribute(node, "id", true, "");
					var package 		= this.LoadAttribute(node, "package", false, "");

					Issue gi			= new Issue();
					// With a package attribute, the node only names an issue: its content comes
					// from the "issue" with the matching id under that package's "content"
					// element, and paths resolve against the package folder instead of the module
					// folder.
					if(!string.IsNullOrWhiteSpace(package)) {
						var packageContext	= AppManager.Packages.PackageContexts.Where(pc => pc.Id == package).FirstOrDefault();
						if(packageContext != null && packageContext.ContentXml.Element("content") != null) {
							var p			= packageContext.ContentXml.Element("content").Elements("issue").Where(i => i.Attribute("id").Value == id).FirstOrDefault();
							if(p != null) {
							    gi.Collection		= new IssueParser(AppManager.Content.Diagnostics).ParseIssue(id, packageContext.Path, p);
							}
						}
					} else {
						// Without a package, the node itself is the issue definition.
						gi.Collection	= new IssueParser().ParseIssue(id, module.Path, node);
					}

					if(gi.Collection != null) {
						gi.Id					= gi.Collection.Id;
						gi.Description			= gi.Collection.Title;
						gi.ThumbPath			= gi.Collection.Thumb;

						gi.ModuleId				= module.Id;
						gi.PackageId			= module.PackageId;
						gi.ModuleType 			= module.Type;

						// Options and commands are read from the module's node even when the
						// content came from a package.
						this.LoadOptions(node, ref gi.Options);
						this.LoadCommands(node, module.Id, module.Path, gi);

						items.Add(gi);
					}

					// Issues with no collection were not added to the list and get no pin menu.
					if(gi.Collection == null) {
						continue;
					}

					PinItemContext pinItemContext	= new PinItemContext();
					pinItemContext.AddType(PinItemType.OneToSlides, "Current page");
					// "All pages" is only offered when the issue has more than one page.
					if(gi.Collection.Pages.Count > 1) pinItemContext.AddType(PinItemType.AllToSlides, "All pages");
					pinItemContext.AddType(PinItemType.OneToGallery, "Entire document");
					pinItemContext.Resolver	= new Action<PinItemType, List<PinItem>>((type, pinItems) => {
						if(type == PinItemType.OneToSlides) {
							// Here SelectedIndex indexes Pages directly from zero, and GetPinItem
							// builds the pin from the page itself.
							pinItems.Add(gi.GetPinItem(gi.Collection.Pages[gi.SelectedIndex]));
							return;
						}
						if(type == PinItemType.AllToSlides) {
							for(int p=0; p < gi.Collection.Pages.Count; p++) {
								pinItems.Add(gi.GetPinItem(gi.Collection.Pages[p]));
							}
							return;
						}
						if(type == PinItemType.OneToGallery) {
							pinItems.Add(new PinItem(gi));
						}
					});
					gi.PinItemContext	= pinItemContext;
				}
			}
			catch(Exception x) {
				Diagnostics.WriteWarning("'{0}' threw exception '{1}'", this.GetParsingName(), x.Message);
			}

			return items;
		}
		#endregion
	}
}
