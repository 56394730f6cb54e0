/*
 * Assembles a package from the presentations queued with AddPresentation. Build checks the
 * metadata and recreates a temp folder named after the Id. AddAllItemsToBuild then fills a
 * MetaBuilder with a processing section (info entries, item records, file mappings) and one issue
 * element for each presentation and each addendum group. The resulting spec file is handed to a
 * Packager, which writes the package into the cache folder. The temp folder is deleted in a
 * finally block, whether packing succeeded or failed. ContentException marks content problems the
 * user must fix and passes through Build without being tracked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

using Cyvetix.ContentParsers;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

using Cymetra;
using Cymetra.And.Packaging;
using Cymetra.FileSystem;

namespace Cyvetix.Folio.Mspec
{
	public class PackageBuilder
	{
		/// <summary>
		/// Build reads these in insertion order and never clears the list, so calling Build again
		/// includes the same presentations again.
		/// </summary>
		private List<Presentation> _presentations = new List<Presentation>();

		/// <summary>
		/// Each key becomes an info element in the processing section, with its value read as a
		/// string (missing values become empty).
		/// </summary>
		public OptionsList ProcessingInfo { get; private set; }
		/// <summary>
		/// Default metadata that every issue starts from; each issue then overrides title,
		/// description, volume and date on its own copy.
		/// </summary>
		public OptionsList IssueMeta { get; private set; }

		/// <summary>
		/// Parsed fresh for every issue in AddIssueXMLFromItems. Its date, volume and description
		/// meta slots are filled from the issue's metadata, and any keys not listed here are
		/// appended as new meta elements.
		/// </summary>
		private const string _issueTemplate = @"<issue>
											<title></title>
											<image></image>
											<options>
												<option key=""editorWidth"">1024</option>
												<option key=""imagesDir"">/contents</option>
												<option key=""thumbsDir"">/contents</option>
											</options>
											<metadata>
												<meta key=""date""></meta>
												<meta key=""volume""></meta>
												<meta key=""description""></meta>
											</metadata>
											<addendum />
											<articles />
											<pages />
											<sections>
												<section id=""content"">
													<title>Content</title>
												</section>
											</sections>
										</issue>";

		/// <summary>
		/// Queries the package server off the calling thread and returns the next major version.
		/// With no existing package the result is 1.0; otherwise the major number is raised and the
		/// minor reset, so a latest version of 2.3 gives 3.0.
		/// </summary>
		public static Task<SemanticVersion> GetNextVersion(string packageServer, string packageId)
		{
			return Task.Run(() =>
				{
					using (var packager = new Packager(packageServer))
					{
						var version = packager.GetLatestVersion(packageId);

						if (version == null)
						{
							return new SemanticVersion("1.0");
						}
						else
						{
							var s = string.Format("{0}.0", version.Version.Major + 1);
							return new SemanticVersion(s);
						}
					}
				});
		}

		public PackageBuilder()
		{
			ProcessingInfo = new OptionsList();
			IssueMeta = new OptionsList();
		}

		/// <summary>
		/// Requires a non-empty Version, and a non-empty Id (checked in InitBuildFolder). When
		/// includeFiles is false, AddFile only records file mappings without copying, but custom
		/// slide files are copied in either case.
		/// </summary>
		public Package Build (Metadata meta, bool includeFiles)
		{
			Package item = null;

			if (meta.Version == null || string.IsNullOrEmpty(meta.Version))
			{
				throw new ArgumentNullException("meta.Version");
			}

				// Runs before the try, so if the Id check or folder setup fails, the finally
				// cleanup is not reached.
				string buildFolder = InitBuildFolder(meta);

				try
				{
					AppManager.UI.GetCurrentProgressPopup().DetailText = "Building version " + meta.Version + "...";

					string xmlPath = AddAllItemsToBuild(meta, buildFolder, includeFiles);
					string outputFolder = Path.GetSpecialFolder (SpecialFolder.Cache);

				AppManager.UI.GetCurrentProgressPopup().DetailText = "Packaging up files...";

				using (var packager = new Packager(AppManager.Packages.PackageServerUrl))
					{
						// PackPackage reads the spec at xmlPath and writes into the cache folder;
						// the reference it returns becomes the result.
						item = Package.FromPackageRef(packager.PackPackage(xmlPath, outputFolder));
					}
				}
				catch (ContentException)
				{
					// Content problems are rethrown without tracking; every other exception is
					// tracked with the Id and version first.
					throw;
				}
				catch (Exception ex)
				{
					TrackingManager.TrackException (ex, "Failed in PackageBuilder.Build: " + meta.Id + " " + meta.Version);
					throw;
				}
				finally
				{
					// Runs on both success and failure; if the delete throws, that exception
					// replaces any one already propagating.
					CleanupBuildFolder(buildFolder);
				}

			return item;
		}

		public void AddPresentation(Presentation presentation)
		{
			_presentations.Add(presentation);
		}

		/// <summary>
		/// The folder is the system temp path joined with the Id, so builds with the same Id reuse
		/// one location. A leftover folder there is removed with all its contents so that earlier
		/// files cannot enter this package.
		/// </summary>
		private string InitBuildFolder(Metadata meta)
		{
			try
			{
				if (meta.Id == null || string.IsNullOrEmpty(meta.Id))
				{
					throw new ArgumentNullException("meta.Id");
				}

				var buildFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), meta.Id);

				if (System.IO.Directory.Exists(buildFolder))
				{
					System.IO.Directory.Delete(buildFolder, true);
				}

				System.IO.Directory.CreateDirectory(buildFolder);

				return buildFolder;
				}
			catch (Exception ex)
			{
				TrackingManager.TrackException (ex, "Failed in PackageBuilder.InitBuildFolder: " + meta.Id + " " + meta.Version);
				throw;
			}
		}

		/// <summary>
		/// Deletes recursively. A folder that no longer exists is a no-op; any other failure is
		/// tracked and rethrown.
		/// </summary>
		private void CleanupBuildFolder(string buildFolder)
		{
			try
			{
				if (System.IO.Directory.Exists(buildFolder))
				{
					System.IO.Directory.Delete(buildFolder, true);
			}
		}
			catch (Exception ex)
			{
				TrackingManager.TrackException (ex, "Failed in PackageBuilder.CleanupBuildFolder: " + buildFolder);
				throw;
			}
		}

		/// <summary>
		/// The processing element, with its empty items and files children, must be in the builder
		/// before any presentation is added. AddPresentationToBuild and AddFile find those children
		/// through builder.Xml at package/content/processing. Returns the builder's spec file path.
		/// </summary>
		private string AddAllItemsToBuild(Metadata meta, string buildFolder, bool includeFiles)
		{
			var builder = new MetaBuilder (meta, buildFolder);

			var xmlProcessing = new XElement("processing");
			xmlProcessing.Add(new XAttribute("type", "session"));
			builder.AddContent(xmlProcessing);
			
				// copy info for processing
				foreach (string key in ProcessingInfo.Keys)
				{
					var xmlInfo = new XElement("info");
					xmlInfo.Add(new XAttribute("key", key));
					xmlInfo.Add(new XAttribute("value", ProcessingInfo.GetAsString(key, "")));

					xmlProcessing.Add (xmlInfo);
				}
				
			// items
			xmlProcessing.Add(new XElement("items"));

				// files
			xmlProcessing.Add(new XElement("files"));

			foreach (Models.Presentation p in _presentations)
			{
				AddPresentationToBuild(builder, p, includeFiles);
			}

			return builder.MspecFile;
		}

		/// <summary>
		/// Works in four passes over the items, which are loaded sorted by Order. First it adds
		/// each item's source files; second it writes one processing item record per item. Third it
		/// builds addendum issues for non-slide items, grouped by module type. Last it writes the
		/// main presentation issue, which holds only slides plus references to those addenda.
		/// </summary>
		private void AddPresentationToBuild(MetaBuilder builder, Presentation presentation, bool includeFiles)
		{
			// With presentation ID 42 this gives presentation-42; every addendum id extends it.
			var issueId = string.Format("presentation-{0}", presentation.ID);
			List<PresentationItem> items = null;
			using (var presentations = new PresentationItems())
			{
				items = presentations.GetByPresentationId(presentation.ID).OrderBy(i => i.Order).ToList();
			}

			foreach (var item in items)
			{
				// Items that do not resolve contribute no files here, but they still get a
				// processing item record below.
				var moduleItem = AppManager.Modules.ResolvePresentationItem(item, true);

				if (moduleItem != null)
				{
					var subfolder = GenerateSubfolderFromItem (item);

						// A non-slide document contributes every page image from 1 to PageCount,
						// not just one position; a non-slide issue likewise contributes every page
						// of its collection.
						if (! item.IsSlide && moduleItem.GetType() == typeof(Document))
						{
							// special case for documents, get all pages
							var document = moduleItem as Document;
							if (document != null)
							{
								for (int i = 1; i <= document.PageCount; i++)
								{
									AddFile(moduleItem.GetImagePath(ImagePathType.Source, i.ToString()), subfolder, includeFiles, builder);
								}
							}
						}
						else if (! item.IsSlide && moduleItem.GetType() == typeof(Issue))
						{
							// special case for issues, get all pages
							var issue = moduleItem as Issue;
							if (issue != null)
							{
								foreach (var issuePage in issue.Collection.Pages)
								{
									AddFile(moduleItem.GetImagePath(ImagePathType.Source, issuePage.Id), subfolder, includeFiles, builder);
								}
							}
						}
					else if (moduleItem.GetType() == typeof(CustomSlide))
					{
						// A custom slide without saved state cannot be packaged; the thrown
						// message reaches the user with the slide's description.
						var slideState = CustomSlideState.FromId(moduleItem.Id);
						if (slideState == null)
						{
							throw new ContentException(string.Format("Slide '{0}' could not be loaded and will need to be re-created before sending this presentation.", moduleItem.Description));
						}

						// The generated image and the spec are required, while the background
						// image is optional and skipped when absent.
						AddCustomSlideFile(slideState.GeneratedImagePath, subfolder, builder, true);
						AddCustomSlideFile(slideState.SpecPath, subfolder, builder, true);
						AddCustomSlideFile(slideState.BackgroundImagePath, subfolder, builder, false);
					}
					else
					{
						// Every other item contributes a single image, chosen by its
						// ModuleItemPosition.
						AddFile(moduleItem.GetImagePath(ImagePathType.Source, item.ModuleItemPosition), subfolder, includeFiles, builder);
					}
				}
			}

			// add processing item to setup issue and serialize
				var xmlItems = builder.Xml.Element("package").Element("content").Element("processing").Element("items");

				// add all presentation items to processing
			foreach (var item in items)
			{
				// Null string fields become empty attributes, so every item element carries the
				// same set of attributes.
				var xmlPackageItem = new XElement("item");
				xmlPackageItem.Add(new XAttribute("issueId", issueId));
				xmlPackageItem.Add(new XAttribute("moduleType", item.ModuleType == null ? "" : item.ModuleType));
				xmlPackageItem.Add(new XAttribute("moduleId", item.ModuleId == null ? "" : item.ModuleId));
				xmlPackageItem.Add(new XAttribute("packageId", item.PackageId == null ? "" : item.PackageId));
				xmlPackageItem.Add(new XAttribute("moduleItemId", item.ModuleItemId == null ? "" : item.ModuleItemId));
				xmlPackageItem.Add(new XAttribute("moduleItemKey", item.ModuleItemKey == null ? "" : item.ModuleItemKey));
				xmlPackageItem.Add(new XAttribute("moduleItemPosition", item.ModuleItemPosition == null ? "" : item.ModuleItemPosition));
				xmlPackageItem.Add(new XAttribute("description", item.Description == null ? "" : item.Description));
				xmlPackageItem.Add(new XAttribute("order", item.Order.ToString()));
				xmlPackageItem.Add(new XAttribute("isSlide", item.IsSlide == true ? "true" : "false"));

				xmlItems.Add(xmlPackageItem);
			}

				// add each addendum as another doc
				var addendum = new List<Addendum>();

				// One pass per distinct module type among the non-slide items. Only pi's
				// ModuleType drives the branch; moduleItemsForPI holds every non-slide item of
				// that type.
				foreach (var pi in Compare.DistinctBy(items.Where(i => i.IsSlide == false), i => i.ModuleType))
				{
					var moduleItemsForPI = items.Where(i => i.ModuleType == pi.ModuleType && i.IsSlide == false).ToList();

					// Documents and issues get one addendum issue per presentation item, with one
					// page item per document page or issue page. Any other module type shares a
					// single addendum issue for the whole group.
					if (pi.ModuleType == "documents")
					{
						foreach (var p in moduleItemsForPI)
						{
							var document = AppManager.Modules.ResolvePresentationItem(p, true) as Document;
							if (document != null)
							{
								var newItems = new List<PresentationItem>();
								for (int i = 1; i <= document.PageCount; i++)
								{
									// The generated page items copy the parent's identity and
									// Order and differ only in position. Sharing the Order gives
									// them one subfolder, the same one their files were added to
									// in the first pass.
									var newItem = new PresentationItem()
									{
										ModuleType = p.ModuleType,
										ModuleId = p.ModuleId,
										PackageId = p.PackageId,
										ModuleItemId = p.ModuleItemId,
										PresentationID = p.PresentationID,
										ModuleItemPosition = i.ToString(),
										Description = "Page " + i,
										Order = p.Order,
										IsSlide = false,
									};
									newItems.Add(newItem);
								}

								// For example presentation-42-documents-3; ids stay distinct only
								// while items of the same type have different Orders.
								var newIssueId = issueId + "-" + p.ModuleType + "-" + p.Order;

							addendum.Add(new Addendum() { Id = newIssueId, Source = issueId, Group = AppManager.Modules.FindNamePlural(pi.ModuleType), Title = document.Description });

								var meta = new OptionsList(IssueMeta);
								meta.Set("title", document.Description);
								meta.Set("description", AppManager.Modules.FindName(pi.ModuleType));
								meta.Set("volume", "Addendum to: " + presentation.Title);
								// The "y" format gives the month-and-year pattern of the current
								// culture.
								meta.Set("date", DateTime.Now.ToString("y"));

								AddIssueXMLFromItems(newItems, newIssueId, meta, null, builder);
							}
						}
					}
					else if (pi.ModuleType == "issues")
					{
						foreach (var p in moduleItemsForPI)
						{
							var issue = AppManager.Modules.ResolvePresentationItem(p, true) as Issue;
							if (issue != null)
							{
								var newItems = new List<PresentationItem>();
								foreach (var sheetItem in issue.Collection.Pages)
								{
									var newItem = new PresentationItem()
									{
										ModuleType = p.ModuleType,
										ModuleId = p.ModuleId,
										PackageId = p.PackageId,
										ModuleItemId = p.ModuleItemId,
										PresentationID = p.PresentationID,
										ModuleItemPosition = sheetItem.Id,
										Description = sheetItem.Title,
										Order = p.Order,
										IsSlide = false,
									};
									newItems.Add(newItem);
								}
								var newIssueId = issueId + "-" + p.ModuleType + "-" + p.Order;

							addendum.Add(new Addendum() { Id = newIssueId, Source = issueId, Group = AppManager.Modules.FindNamePlural(pi.ModuleType), Title = issue.Description });

								var meta = new OptionsList(IssueMeta);
								meta.Set("title", issue.Description);
								meta.Set("description", AppManager.Modules.FindName(pi.ModuleType));
								meta.Set("volume", "Addendum to: " + presentation.Title);
								meta.Set("date", DateTime.Now.ToString("y"));

								AddIssueXMLFromItems(newItems, newIssueId, meta, null, builder);
							}
						}
					}
					else
					{
						// One id per module type, formed as presentation-42- followed by the
						// module type.
						var newIssueId = issueId + "-" + pi.ModuleType;
						var newTitle = AppManager.Modules.FindName (pi.ModuleType);

							addendum.Add(new Addendum() { Id = newIssueId, Source = issueId, Group = AppManager.Modules.FindNamePlural(pi.ModuleType), Title = newTitle });

							var meta = new OptionsList(IssueMeta);
						meta.Set("title", newTitle);
						meta.Set("description", AppManager.Modules.FindName(pi.ModuleType));
						meta.Set("volume", "Addendum to: " + presentation.Title);
						meta.Set("date", DateTime.Now.ToString("y"));

						AddIssueXMLFromItems(moduleItemsForPI, newIssueId, meta, null, builder);
					}
				}

				// add presentation issue			
				string issuetype = "folio-presentation";
				string volume = "Presentation";
				// Presentation types not listed keep the defaults; SessionOther changes only the
				// issue type and keeps the volume Presentation.
				switch (presentation.Type)
				{
					case PresentationSpecialType.SessionFavorites:
						issuetype = "folio-session-favorites";
						volume = "Favorites";
						break;

					case PresentationSpecialType.SessionOther:
						issuetype = "folio-session-other";
						break;

				case PresentationSpecialType.SessionIntro:
					issuetype = "folio-session-intro";
					volume = "Intro";
					break;
				}
				var presMeta = new OptionsList(IssueMeta);
				presMeta.Set("title", presentation.Title);
				presMeta.Set("description", presentation.Description);
				presMeta.Set("volume", volume);
				presMeta.Set("date", DateTime.Now.ToString("y"));
				presMeta.Set("folio-presentation-type", issuetype);

				// The main issue lists only slides; non-slide content is reached through the
				// addendum references passed along with it.
				var slides = items.Where(i => i.IsSlide == true).ToList();

				// With no slides, no main issue is written, while the addendum issues added above
				// remain.
				AddIssueXMLFromItems(slides, issueId, presMeta, addendum, builder);
			}

		/// <summary>
		/// An empty path raises a ContentException. The dest value drops the first
		/// DefaultPackageFolder.Length characters of filepath, so a path shorter than that makes
		/// Substring throw.
		/// </summary>
		private void AddFile(string filepath, string subfolder, bool includeFiles, MetaBuilder builder)
		{
				if (string.IsNullOrEmpty(filepath))
				{
				throw new ContentException("contains missing presentation items, please update your presentation content and try again");
				}

				// add to issues for mspec
					if (includeFiles)
				{
					builder.AddFile(filepath, subfolder);
				}

				// add processing info
				var fileSrc = filepath;
				fileSrc = fileSrc.Substring(Packager.DefaultPackageFolder.Length);

				var xmlFile = new XElement("file");
			// src is the file's place inside the build (subfolder plus file name); dest is its
			// place relative to the default package folder.
			xmlFile.Add(new XAttribute("src", System.IO.Path.Combine(subfolder, new System.IO.FileInfo(filepath).Name)));
			xmlFile.Add(new XAttribute("dest", fileSrc));

				var xmlFiles = builder.Xml.Element("package").Element("content").Element("processing").Element("files");
			xmlFiles.Add(xmlFile);
			}

		/// <summary>
		/// Always copies into the build, whatever includeFiles is. A missing file fails only when
		/// it is required; a missing optional file is skipped silently.
		/// </summary>
		private void AddCustomSlideFile(string filepath, string subfolder, MetaBuilder builder, bool required)
		{
			if (string.IsNullOrEmpty(filepath) || !System.IO.File.Exists(filepath))
			{
				if (required)
				{
					throw new ContentException("contains missing presentation items, please update your presentation content and try again");
				}
				else
				{
					return;
				}
			}

			// add to issues for mspec
			builder.AddFile(filepath, subfolder);
		}

		/// <summary>
		/// Presentation 42, a non-slide documents item with Order 3 gives 42/documents/3; slides
		/// use "slides" in place of the module type.
		/// </summary>
		private string GenerateSubfolderFromItem(PresentationItem item)
		{
			var dir = (item.IsSlide) ? "slides" : item.ModuleType;
			var id = item.PresentationID;
			return System.IO.Path.Combine(System.IO.Path.Combine(id.ToString(), dir), item.Order.ToString());
		}

		/// <summary>
		/// An empty list writes nothing. A null addendum marks the issue itself as an addendum with
		/// addendum="true". A non-null list, even an empty one, leaves that attribute off and adds
		/// one issueRef per entry.
		/// </summary>
		private void AddIssueXMLFromItems(List<PresentationItem> items, 
			string issueId, OptionsList issueMeta, List<Addendum> addendum, 
			MetaBuilder builder)
		{
				if (items.Count > 0)
				{
					var newIssue = XElement.Parse(_issueTemplate);
					newIssue.Add(new XAttribute("id", issueId));

				// addendum
				if (addendum != null)
				{
					var xmlAddenda = newIssue.Element("addendum");
					foreach (var a in addendum)
					{
						// issueRef
						var newAddendum = new XElement("issueRef");
						newAddendum.Add(new XAttribute("src", a.Source));
						newAddendum.Add(new XAttribute("id", a.Id));
						newAddendum.Add(new XAttribute("group", a.Group));
						var xTitle = new XElement("title");
						xTitle.Value = a.Title;
						newAddendum.Add(xTitle);

						xmlAddenda.Add(newAddendum);
						}
					}
					else
					{
						newIssue.Add(new XAttribute("addendum", "true"));
					}

				// pages
				var xmlPages = newIssue.Element("pages");
				var first = "";
					foreach (var item in items)
					{
						var moduleItem = AppManager.Modules.ResolvePresentationItem(item, true);
						if (moduleItem != null)
						{
							var subfolder = GenerateSubfolderFromItem(item);
							// Uses the same subfolder and file-name rule as AddFile, so each page
							// ref matches a src recorded in the processing files.
							var moduleImagePath = moduleItem.GetImagePath(ImagePathType.Source, item.ModuleItemPosition);
							var fileName = new System.IO.FileInfo(moduleImagePath).Name;

						var newPage = new XElement("page");
							// The page id is the item's place in the list, as document pages made
							// from one item all share the parent's Order.
							newPage.Add(new XAttribute("id", items.IndexOf(item).ToString()));
							newPage.Add(new XAttribute("type", "image"));

						var xmlRef = new XElement("ref");
							xmlRef.Value = System.IO.Path.Combine(subfolder, fileName);

							newPage.Add(xmlRef);
							xmlPages.Add(newPage);

							// The cover image is the first resolved page's path, or empty when no
							// item resolves.
							if (string.IsNullOrEmpty(first))
							{
							first = System.IO.Path.Combine(subfolder, fileName);
						}
				}
				}

				// title
					var xmlTitle = newIssue.Element("title");
					xmlTitle.Value = issueMeta.GetAsString("title", "");

				// image
				var xmlImage = newIssue.Element("image");
					xmlImage.Value = first;

				// meta
				foreach (var key in issueMeta.Keys)
				{
					// Template meta slots are reused; any other key, such as
					// folio-presentation-type, is appended as a new meta element.
					var xElement = newIssue.Element("metadata").Elements("meta").Where(e => e.Attribute("key").Value == key).FirstOrDefault();
					if (xElement == null)
					{
						xElement = new XElement("meta");
						xElement.Add(new XAttribute("key", key));

						newIssue.Element("metadata").Add(xElement);
					}

					xElement.Value = issueMeta.GetAsString(key, "");
					}

					builder.AddContent(newIssue);
				}
			}

		/// <summary>
		/// Splits on spaces, drops every "presentation" token and joins the rest, each followed by
		/// a space. "presentation sales q3" gives "sales q3 ", and input with no other words gives
		/// "None".
		/// </summary>
		private static string ParseCategory(string tags)
		{
			string retVal = "";

			string[] all = tags.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var item in all)
			{
				if (item != "presentation")
				{
					retVal += item + " ";
				}
			}

			if (string.IsNullOrEmpty(retVal))
			{
				retVal = "None";
			}
			return retVal;
		}

			/// <summary>
			/// Returns the attribute's value, or an empty string when the attribute is absent.
			/// </summary>
			private static string GetNodeAttribute(XElement node, string key)
			{
			if (node.Attribute(key) != null)
			{
					return node.Attribute(key).Value;
				}

				return "";
			}

		/// <summary>
		/// One issueRef entry: Source is the presentation issue id, Id the addendum issue id, and
		/// Group the plural module name.
		/// </summary>
		private class Addendum
		{
			public string Id;
			public string Source;
			public string Title;
			public string Group;
		}

		/// <summary>
		/// Raised for content the user must fix; Build rethrows it without tracking.
		/// </summary>
		private class ContentException : Exception
		{
			public ContentException(string message) : base(message) { }
		}
	}
}
