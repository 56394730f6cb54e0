/*
 * Moves presentations in and out of package form: exporting writes a build folder of files plus
 * XML content and packs it through Packager, and importing reads an unpacked package back into the
 * presentation stores. On export, CreatePackage picks a version and CreateAndPopulateBuildFolder
 * adds to one MetaBuilder, in order: the icon, a presentationFiles list, the Info entries, a
 * presentationItems list, one issue element per addendum group, and a main issue for the slides.
 * On import, UnpackagePackage rebuilds a Presentation from the package metadata and then one
 * stored item per presentationItems entry. When that list is empty, it builds custom slides from
 * the pages of an old-style issue instead. Metadata fields are reused: the icon travels
 * base64-encoded in ReleaseNotes and the category in Tags after the word "presentation".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Cymetra.And.Packaging;
using Cymetra.Assets;
using Cyvetix.Folio.Mspec;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;
using Cyvetix.Folio.Api;
using Cymetra;
using Cymetra.Viewer;
using Cymetra.UI;

namespace Cyvetix.Folio.Presentations
{
	public class PresentationPackager
	{
		/// <summary>
		/// Skeleton of every issue element this class writes; AddIssueXMLFromItems parses a fresh
		/// copy per issue and fills in title, image, the date/volume/description meta entries,
		/// pages, assets and addendum. Its imagesDir option of /contents is what the old-file
		/// import branch of UnpackagePackage reads back to locate page images.
		/// </summary>
		private const string _issueTemplate = 
			"<issue>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<title></title>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<image></image>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<options>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<option key=\"editorWidth\">1024</option>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<option key=\"imagesDir\">/contents</option>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<option key=\"thumbsDir\">/contents</option>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t</options>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<metadata>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<meta key=\"date\"></meta>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<meta key=\"volume\"></meta>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<meta key=\"description\"></meta>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t</metadata>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<addendum />\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<articles />\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<pages />\n" +
				"\t\t\t\t\t\t\t\t\t\t\t<sections>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t<section id=\"content\">\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t\t<title>Content</title>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t\t</section>\n" +
				"\t\t\t\t\t\t\t\t\t\t\t</sections>\n" +
				"\t\t\t\t\t\t\t\t\t\t</issue>";

		/// <summary>
		/// Presentation whose metadata, icon and stored items are exported.
		/// </summary>
		private Presentation _presentation;
		/// <summary>
		/// When false, AddFile records file nodes in the package XML but does not copy the item
		/// image files into the build folder; custom slide files and their assets' own packaging
		/// via AddCustomSlideFile are copied regardless.
		/// </summary>
		private bool _includeFiles;

		/// <summary>
		/// Used as the package id, the temp build folder name, the main issue id and the prefix of
		/// every addendum id.
		/// </summary>
		public string PackageId { get; private set; }

		/// <summary>
		/// Free-form key/value pairs written as info elements under presentationInfo in the package
		/// content.
		/// </summary>
		public Dictionary<string, string> Info { get; private set; }

		/// <summary>
		/// Loaded from disk on every access, so each read returns a new Image.
		/// </summary>
		public static Image DefaultIconLarge
		{
			get
			{
				return Image.FromFile ("Images/Presentation/DefaultIconLarge.png");
			}
		}

		public static Image DefaultIcon
		{
			get
			{
				return Image.FromFile ("Images/Presentation/DefaultIcon.png");
			}
		}

		/// <summary>
		/// Reverses the export side, where CreateAndPopulateBuildFolder stores the icon bytes
		/// base64-encoded in ReleaseNotes. Text that is not valid base64 is swallowed and leaves
		/// data null, and decoded data of 500 bytes or fewer is also rejected; both fall back to
		/// DefaultIconLarge.
		/// </summary>
		public static Image ExtractIconFromPackage (PackageRef packageRef)
		{
			if (!string.IsNullOrEmpty (packageRef.ReleaseNotes)) {
				byte[] data = null;

				try {
					data = Convert.FromBase64String (packageRef.ReleaseNotes);
				} catch (Exception) {
				}

				if (data != null && data.Length > 500) {
					return Image.FromByteArray (data);
				}
			}

			return DefaultIconLarge;
		}

		/// <summary>
		/// Imports an already unpacked package found at packageFolder/packageRef.Id, reading its
		/// content.xml. Returns false when any item cannot be resolved strictly, but still stores
		/// it; returns true without doing anything when the folder is missing or escapes the
		/// package folder. Any exception during item import deletes the new presentation and its
		/// items and is rethrown.
		/// </summary>
		public static bool UnpackagePackage (PackageRef packageRef, string packageServer, string packageFolder)
		{
			bool success = true;

			using (var p = new Packager (packageServer, packageFolder))
			{
				string packagePath = Path.Combine (p.PackageFolder, packageRef.Id);

				// The containment check stops an Id such as "../x" from pointing the import
				// outside the package folder.
				if (IsWithinFolder (p.PackageFolder, packagePath) && Directory.Exists (packagePath))
				{
					XDocument content = null;

					using (var filePackage = File.OpenRead (Path.Combine (packagePath, "content.xml")))
					{
						content = XDocument.Load (filePackage);
					}

					using (var s = new Stores.Presentations())
					using (var ss = new PresentationItems())
					{
						// Build presentation storage object
						var pres = new Presentation ();
						// Case-insensitive match of the current user against the package author:
						// the user's own packages come back as not imported.
						if (AppManager.Users.CurrentUser.UserName.ToLower () == packageRef.Authors.ToLower ()) {
							pres.Imported = false;
						} else {
							pres.Imported = true;
						}
						// Mirrors the export metadata, where Description held the title and
						// Summary the description.
						pres.Title = packageRef.Description;
						pres.Description = packageRef.Summary;
						// Tags were written as "presentation " + category, so ParseCategory strips
						// that word back off.
						pres.Category = ParseCategory(packageRef.Tags);
						pres.Username = packageRef.Authors;
						// Reads contents/icon.png from the unpacked package, the file the export
						// added with AddFileAsPNG.
						pres.IconImage = Image.FromFile (Path.Combine (packagePath, "contents/icon.png"));

						if (pres.Icon == null) {
							pres.IconImage = DefaultIconLarge;
						}

						s.Add (pres);

						// Save presentation items
						int itemNumber = 0;

						try
						{
							// Each item element carries the attributes written by the
							// presentationItems loop of CreateAndPopulateBuildFolder; a missing
							// attribute reads as "".
							foreach (XElement item in content.Element ("content").Element ("presentationItems").Elements ("item"))
							{
								// Build presentation item storage object
								var obj = new PresentationItem ();
								obj.PresentationID = pres.ID;
								obj.ModuleType = GetNodeAttribute (item, "moduleType");
								obj.ModuleId = GetNodeAttribute (item, "moduleId");
								obj.PackageId = GetNodeAttribute (item, "packageId");
								obj.ModuleItemId = GetNodeAttribute (item, "moduleItemId");
								obj.ModuleItemKey = GetNodeAttribute (item, "moduleItemKey");
								obj.ModuleItemPosition = GetNodeAttribute (item, "moduleItemPosition");
								obj.Description = GetNodeAttribute (item, "description");
								// Order is kept from the packaged value here because the custom
								// slide branch below uses it to find the slide's files; it is only
								// reset to -1 after that.
								obj.Order = Convert.ToInt32(GetNodeAttribute (item, "order"));
								obj.IsSlide = Convert.ToBoolean (GetNodeAttribute (item, "isSlide"));

								// Special case for custom slides, we need to build unique ids for them and move generated image to match it
								// also must unzip slide specs and create their storage directories
								if (obj.ModuleId == "custom")
								{
									// A new slide state gets a fresh id, so importing the same
									// package twice does not collide with existing slides.
									var slide = CustomSlideState.NewState ();

									// Create storage directory
									Directory.CreateDirectory (slide.FolderPath);

									// Generated image
									var format = Path.Combine (packagePath, "contents/slides/{0}/{1}");
									// Files come from contents/slides/{Order}, the same
									// slides/{Order} shape GenerateSubfolderFromItem gives slide
									// items on export; spec.xml and generated.jpg are copied
									// unconditionally, the background only when present.
									File.Copy (string.Format (format, obj.Order, "spec.xml"), slide.SpecPath);
									File.Copy (string.Format (format, obj.Order, "generated.jpg"), slide.GeneratedImagePath);
									if (File.Exists (string.Format (format, obj.Order, "bg.jpg")))
									{
										File.Copy (string.Format (format, obj.Order, "bg.jpg"), slide.BackgroundImagePath);
									}

									// The stored item is repointed at the local copy: PackageId
									// holds the generated image path and ModuleItemId the new
									// slide id.
									obj.PackageId = slide.GeneratedImagePath;
									obj.ModuleItemId = slide.Id;
								}

								// If this is from the server or older files, we may not have the module item handy, so let's just try to resolve it
								var moduleItem = AppManager.Modules.ResolvePresentationItem (obj, true);
								// A second, non-forcing resolve decides success; the item is still
								// stored when it fails here.
								if (AppManager.Modules.ResolvePresentationItem (obj, false) == null)
								{
									success = false;
								}

								// Prep slides
								if (obj.IsSlide)
								{
									moduleItem.PrepareAsSlide (obj.ModuleItemPosition);
								}

								// Save to storage
								obj.Order = -1;
								// Items are added without notification and a single
								// FirePresentationsChanged follows after the loop, so the
								// dashboard is told once per import.
								ss.AddWithoutNotification (obj);

								itemNumber++;
							}

							// For old presentation files, just grab the issues and add them to the presentation
							if (itemNumber == 0)
							{
								// Older packages have no presentationItems entries, only an issue
								// element whose pages are image refs; each such page becomes a
								// custom slide with the image as both background and generated
								// image. For example, with imagesDir "/contents" and a ref
								// "p1.jpg", the path read is packagePath + "/contents/p1.jpg".
								string folder = "";

								var issueNode = content.Element ("content").Element ("issue");
								if (issueNode != null)
								{
									// Read issue path from options
									var options = issueNode.Element ("options");
									if (options != null)
									{
										var imgFolder = options.Elements ("option").Where (o => o.Attribute ("key").Value == "imagesDir").FirstOrDefault ();
										if (imgFolder != null)
										{
											folder = imgFolder.Value;
										}
									}

									// Build a slide for each page
									var pages = issueNode.Element ("pages");
									if (pages != null)
									{
										var refs = pages.Elements ("page");
										foreach (var page in refs)
										{
											var imgRef = page.Element ("ref");
											if (imgRef != null)
											{
												var path = packagePath + folder + "/" + imgRef.Value;
												if (!IsWithinFolder (packagePath, path))
												{
													continue;
												}

												// Build the slide
												var slide = CustomSlideState.NewState ();
												slide.TextBackAlpha = 0f;
												slide.TextForeColor = Color.Clear;
												slide.BackgroundImage = Image.FromFile (path);
												slide.SetGeneratedImage (slide.BackgroundImage);
												slide.Save ();
												var customSlide = CustomSlide.FromState (slide);

												var item = customSlide.AsPresentationItem ();
												item.PresentationID = pres.ID;
												item.Order = -1;
												ss.AddWithoutNotification (item);

												itemNumber++;
											}
										}
									}
								}
							}

							// In either case, let's make sure the dashboard knows we have new stuff
							AppManager.Events.FirePresentationsChanged ();
						}
						catch (Exception)
						{
							// Something went wrong, clean it up!
							ss.DeleteAllForPresentation (pres.ID);
							// Items are deleted before the presentation itself so none are left
							// pointing at a removed presentation id.
							s.Delete (pres);

							// Rethrow to let this bubble up
							throw;
						}
					}
				}
			}

			return success;
		}

		/// <summary>
		/// includeFiles controls whether item images are copied into the package or only listed in
		/// its XML.
		/// </summary>
		public PresentationPackager (Presentation presentation, string packageId, bool includeFiles)
		{
			_presentation = presentation;
			_includeFiles = includeFiles;

			this.PackageId = packageId;

			this.Info = new Dictionary<string, string> ();
		}

		/// <summary>
		/// Asks the package server for the latest version of PackageId and builds the next major
		/// version, updating the progress popup along the way.
		/// </summary>
		public Package CreatePackage (string packageServer)
		{
			// Let's figure out our package version number
			AppManager.UI.GetCurrentProgressPopup ().DetailText = "Checking for existing versions...";
			var version = GetNextPackageVersionNumber (packageServer, this.PackageId);

			// And call that nice little repeated method
			return CreatePackage (version);
		}

		/// <summary>
		/// Rejects a null version or one that prints empty. The package file goes to the user's
		/// personal folder, and the temp build folder is removed in the finally block whether
		/// packing succeeded or threw.
		/// </summary>
		public Package CreatePackage (SemanticVersion version)
		{
			Package package = null;

			if (version == null || String.IsNullOrEmpty (version.ToString ()))
			{
				throw new ArgumentNullException ("version");
			}

			try {
				// Populate the build directory with everything
				AppManager.UI.GetCurrentProgressPopup ().DetailText = "Building version " + version.ToString () + "...";
				var folder = CreateAndPopulateBuildFolder (version.ToString ());
				// Output location for the packed file, passed to PackPackage below.
				var output = Cymetra.FileSystem.Path.GetSpecialFolder (Cymetra.FileSystem.SpecialFolder.Personal);

				// Actually make the package files
				AppManager.UI.GetCurrentProgressPopup ().DetailText = "Packaging up files...";
				using (var p = new Packager (AppManager.Packages.PackageServerUrl)) {
					var packageRef = p.PackPackage (folder, output);

					package = Package.FromPackageRef (packageRef);
				}
			} finally {
				CleanupBuildFolder ();
			}

			return package;
		}

		#region private methods

		/// <summary>
		/// Recreates Temp/PackageId from empty, writes package metadata, collects item files and
		/// builds all XML content, then returns the MetaBuilder's spec file path for Packager to
		/// pack. SlideException passes straight through; any other exception is tracked with the
		/// presentation title and rethrown.
		/// </summary>
		private string CreateAndPopulateBuildFolder (string version)
		{
			try {
				string buildFolder = Path.Combine (Path.GetTempPath (), this.PackageId);
				if (Directory.Exists (buildFolder))
				{
					Directory.Delete (buildFolder, true);
				}
				Directory.CreateDirectory (buildFolder);

				// Create our package meta
				var meta = new Metadata() {
					Id = this.PackageId,
					Version = version,
					Authors = String.IsNullOrEmpty(_presentation.Username) ? "anonymous" : _presentation.Username,
					Description = String.IsNullOrEmpty(_presentation.Title) ? "No Title" : _presentation.Title,
					Summary = String.IsNullOrEmpty(_presentation.Description) ? "" : _presentation.Description,
					Tags = "presentation " + _presentation.Category,
					ReleaseNotes = _presentation.Icon != null ? Convert.ToBase64String(_presentation.Icon) : ""
				};
				// Tags prefix "presentation" and the base64 icon in ReleaseNotes are what
				// ParseCategory and ExtractIconFromPackage undo on import.
				var mspecBuilder = new MetaBuilder (meta, buildFolder);

				// Add our presentation info
				mspecBuilder.AddFileAsPNG (_presentation.IconImage, "icon.png");

				// Get our presentation items
				List<PresentationItem> items = null;
				using (var s = new PresentationItems())
				{
					// Items are sorted by Order once here; every later loop, including the page
					// ids and addendum ids, sees this order.
					items = s.GetByPresentationId (_presentation.ID).OrderBy (i => i.Order).ToList ();
				}

				// Get our presentation item metadata
				mspecBuilder.AddContent (new XElement ("presentationFiles"));
				// presentationFiles is added as an empty element just before this loop because
				// AddFile appends its file nodes into that element of builder.Xml. Items that do
				// not resolve are skipped here but still listed under presentationItems later.
				foreach (var pi in items)
				{
					// Grab our module item
					var item = AppManager.Modules.ResolvePresentationItem (pi, true);
					if (item != null)
					{
						// Get path to files
						var sub = GenerateSubfolderFromItem (pi);

						// Issues and documents, we handle pages specially since we want to grab all possible pages
						if (!pi.IsSlide && item.GetType () == typeof(Document))
						{
							// The exact GetType comparison means only instances of Document
							// itself, not subclasses, take this branch; a non-slide document
							// contributes every page, 1 through PageCount.
							var doc = item as Document;
							if (doc != null)
							{
								for (int i = 1; i <= doc.PageCount; i++)
								{
									AddFile (item.GetImagePath (ImagePathType.Source, i.ToString ()), sub, mspecBuilder);
								}
							}
						}
						else if (!pi.IsSlide && item.GetType () == typeof(Issue))
						{
							var iss = item as Issue;
							if (iss != null)
							{
								// A non-slide issue contributes the source image of every page,
								// keyed by page Id.
								foreach (var page in iss.Collection.Pages)
								{
									AddFile (item.GetImagePath (ImagePathType.Source, page.Id), sub, mspecBuilder);
								}
							}
						}
						else if (item.GetType () == typeof(CustomSlide))
						{
							// Load the slide
							var slide = CustomSlideState.FromId (item.Id);
							// A custom slide whose state cannot be loaded aborts the whole export
							// with a message naming the slide.
							if (slide == null)
							{
								throw new SlideException (string.Format("Slide '{0}' could not be loaded and will need to be re-created before sending this presentation.", item.Description));
							}

							// The generated image and spec are required and throw when missing;
							// the background image is optional and silently skipped.
							AddCustomSlideFile (slide.GeneratedImagePath, sub, mspecBuilder, true);
							AddCustomSlideFile (slide.SpecPath, sub, mspecBuilder, true);
							AddCustomSlideFile (slide.BackgroundImagePath, sub, mspecBuilder, false);
						}
						else
						{
							// Any other item, including slides of documents or issues, contributes
							// just the one image at its ModuleItemPosition.
							AddFile (item.GetImagePath (ImagePathType.Source, pi.ModuleItemPosition), sub, mspecBuilder);
						}
					}
				}

				// Info items
				var info = new XElement ("presentationInfo");
				// Each Info entry becomes an info element with key and value attributes;
				// Dictionary enumeration order is kept as is.
				foreach (var item in Info)
				{
					var i = new XElement ("info");
					i.Add (new XAttribute ("key", item.Key));
					i.Add (new XAttribute ("value", item.Value));
					info.Add (i);
				}
				mspecBuilder.AddContent (info);

				// Presentation Items
				var presentationItems = new XElement ("presentationItems");
				// Null string fields are written as "" so the import side's GetNodeAttribute reads
				// the same values.
				foreach (var pi in items)
				{
					var i = new XElement ("item");
					i.Add (new XAttribute ("moduleType", pi.ModuleType == null ? "" : pi.ModuleType));
					i.Add (new XAttribute ("moduleId", pi.ModuleId == null ? "" : pi.ModuleId));
					i.Add (new XAttribute ("packageId", pi.PackageId == null ? "" : pi.PackageId));
					i.Add (new XAttribute ("moduleItemId", pi.ModuleItemId == null ? "" : pi.ModuleItemId));
					i.Add (new XAttribute ("moduleItemKey", pi.ModuleItemKey == null ? "" : pi.ModuleItemKey));
					i.Add (new XAttribute ("moduleItemPosition", pi.ModuleItemPosition == null ? "" : pi.ModuleItemPosition));
					i.Add (new XAttribute ("description", pi.Description == null ? "" : pi.Description));
					i.Add (new XAttribute ("order", pi.Order.ToString ()));
					i.Add (new XAttribute ("isSlide", pi.IsSlide ? "true" : "false"));
					presentationItems.Add (i);
				}
				mspecBuilder.AddContent (presentationItems);

				// Build our addendums
				var addendum = new List<Addendum>();
				// One pass per distinct ModuleType among non-slide items; slides never get
				// addendum groups.
				foreach (var groupItem in Compare.DistinctBy (items.Where (i => !i.IsSlide), i => i.ModuleType))
				{
					// Every non-slide item of the current group's type, not just the
					// representative DistinctBy returned.
					var subset = items.Where (i => i.ModuleType == groupItem.ModuleType && !i.IsSlide).ToList ();
					// Documents and issues get one addendum per item, expanded to one page item
					// per page; every other module type gets a single addendum holding all its
					// items.
					if (groupItem.ModuleType == "documents")
					{
						foreach (var item in subset)
						{
							var module = AppManager.Modules.ResolvePresentationItem (item, true);
							if (module != null)
							{
								var doc = module as Document;
								if (doc != null)
								{
									// Build page items
									var pages = new List<PresentationItem>();
									for (int i = 1; i <= doc.PageCount; i++)
									{
										var page = new PresentationItem() {
											ModuleType = item.ModuleType,
											ModuleId = item.ModuleId,
											PackageId = item.PackageId,
											ModuleItemId = item.ModuleItemId,
											ModuleItemPosition = i.ToString (),
											Description = "Page " + i,
											Order = item.Order,
											IsSlide = false
										};
										pages.Add (page);
									}

									// Add to addendum list
									var id = PackageId + "_" + item.ModuleType + "_" + item.Order;
									var title = module.Description;
									var adken = new Addendum() {
										Id = id,
										Source = PackageId,
										Group = AppManager.Modules.FindNamePlural(groupItem.ModuleType),
										Title = title
									};
									addendum.Add (adken);

									// Write the issue file
									AddIssueXMLFromItems (pages, id, title, AppManager.Modules.FindName (groupItem.ModuleType), "Addendum to: " + this._presentation.Title, null, mspecBuilder);
								}
							}
						}

						// Skips the per-type addendum below, which only applies to module types
						// other than documents and issues.
						continue;
					}
					else if (groupItem.ModuleType == "issues")
					{
						foreach (var item in subset)
						{
							var module = AppManager.Modules.ResolvePresentationItem (item, true);
							if (module != null)
							{
								// Build page items
								var issue = module as Issue;
								if (issue != null)
								{
									var pages = new List<PresentationItem>();
									foreach (var page in issue.Collection.Pages)
									{
										var pi = new PresentationItem() {
											ModuleType = item.ModuleType,
											ModuleId = item.ModuleId,
											PackageId = item.PackageId,
											ModuleItemId = item.ModuleItemId,
											ModuleItemPosition = page.Id,
											Description = page.Title,
											Order = item.Order,
											IsSlide = false
										};
										pages.Add (pi);
									}

									// Add to addendum
									var id = PackageId + "_" + item.ModuleType + "_" + item.Order;
									var title = module.Description;
									var add = new Addendum() {
										Id = id,
										Source = PackageId,
										Group = AppManager.Modules.FindNamePlural(groupItem.ModuleType),
										Title = title
									};
									addendum.Add (add);

									// Write the issue file
									AddIssueXMLFromItems (pages, id, title, AppManager.Modules.FindName (groupItem.ModuleType), "Addendum to: " + this._presentation.Title, null, mspecBuilder);
								}
							}
						}

						continue;
					}

					/* Set up our group titles
					 * Title can be module type for general modules
					 * Document modules need to list actual item titles
					 */
					var aid = PackageId + "_" + groupItem.ModuleType;
					var atitle = AppManager.Modules.FindName (groupItem.ModuleType);

					// Find all the items of that type
					var a = new Addendum() {
						Id = aid,
						Source = PackageId,
						Group = AppManager.Modules.FindNamePlural(groupItem.ModuleType),
						Title = atitle
					};
					addendum.Add (a);

					// Write the issue file
					AddIssueXMLFromItems (subset, aid, atitle, AppManager.Modules.FindName (groupItem.ModuleType), "Addendum to: " + this._presentation.Title, null, mspecBuilder);
				}

				// Create the main presentation manifest file
				var all = items.Where (i => i.IsSlide).ToList ();
				// The main manifest uses the slide items only, carries PackageId as its id and
				// gets the addendum list; an empty slide list writes no main issue.
				AddIssueXMLFromItems (all, PackageId, _presentation.Title, "Presentation", _presentation.Description, addendum, mspecBuilder);

				// MetaBuilder owns the collected content and files; its spec file path is what
				// PackPackage receives.
				return mspecBuilder.MspecFile;
			} catch (SlideException) {
				// Slide errors already carry a user-facing message, so they bypass exception
				// tracking.
				throw;
			} catch (Exception e) {
				TrackingManager.TrackException (e, "Failed packaging presentation: " + this._presentation.Title);
				throw;
			}
		}

		/// <summary>
		/// Adds one file to the package and a file node (src inside the package, dest from the
		/// original path) under presentationFiles. An empty path throws SlideException whether or
		/// not files are included.
		/// </summary>
		private void AddFile (string filepath, string subfolder, MetaBuilder builder)
		{
			if (string.IsNullOrEmpty (filepath))
			{
				throw new SlideException("contains missing presentation items, please update your presentation content and try again");
			}

			// With _includeFiles false the file is not copied, but the XML node is still written.
			if (_includeFiles)
			{
				builder.AddFile (filepath, subfolder);
			}
			// dest is the file path with the first DefaultPackageFolder.Length characters removed,
			// i.e. relative to the default package folder.
			var trim = filepath.Substring (Packager.DefaultPackageFolder.Length);

			// Build the xml node
			var node = new XElement ("file");
			// src keeps only the part after "/contents/" (or the file name), placed under the item
			// subfolder, e.g. "issues/2/pages/p1.jpg".
			node.Add (new XAttribute ("src", Path.Combine (subfolder, ExtractContentsPath (filepath))));
			node.Add (new XAttribute ("dest", trim));

			// Add to the package desc
			var stuff = builder.Xml.Element ("package").Element ("content").Element ("presentationFiles");
			// Relies on the presentationFiles element added at the start of
			// CreateAndPopulateBuildFolder; before that, this lookup would find no element.
			stuff.Add (node);
		}

		/// <summary>
		/// Returns the part of a path after its first "/contents/", or just the file name when that
		/// marker is absent.
		/// </summary>
		private string ExtractContentsPath (string filepath)
		{
			var final = new FileInfo (filepath).Name;
			var dir = filepath.IndexOf ("/contents/");

			if (dir >= 0)
			{
				// "/contents/" is 10 characters long, so "/lib/a/contents/img/1.jpg" gives
				// "img/1.jpg".
				final = filepath.Substring (dir + 10);
			}

			return final;
		}

		/// <summary>
		/// Unlike AddFile, this always copies the file regardless of _includeFiles and writes no
		/// presentationFiles node.
		/// </summary>
		private void AddCustomSlideFile (string filepath, string subfolder, MetaBuilder builder, bool required)
		{
			// Empty paths and paths to files that do not exist are treated the same: fatal when
			// required, ignored otherwise.
			if (string.IsNullOrEmpty (filepath) || !File.Exists (filepath))
			{
				if (required)
				{
					throw new SlideException("contains missing presentation items, please update your presentation content and try again");
				}
				else
				{
					return;
				}
			}

			builder.AddFile (filepath, subfolder);
		}

		/// <summary>
		/// Same Temp/PackageId path CreateAndPopulateBuildFolder builds in; called from
		/// CreatePackage's finally block.
		/// </summary>
		private void CleanupBuildFolder ()
		{
			string buildFolder = Path.Combine (Path.GetTempPath (), this.PackageId);
			if (Directory.Exists (buildFolder))
			{
				Directory.Delete (buildFolder, true);
			}
		}

		/// <summary>
		/// Only the major number is bumped and the rest dropped: a latest version of 2.3 yields
		/// "3.0".
		/// </summary>
		private SemanticVersion GetNextPackageVersionNumber (string packageServer, string packageId)
		{
			using (var p = new Packager (packageServer))
			{
				var ver = p.GetLatestVersion (packageId);

				// Let's not crash if we're first and give them an initial version
				if (ver == null)
				{
					// No earlier version on the server means this is the first package, starting
					// at 1.0.
					return new SemanticVersion ("1.0");
				}
				else
				{
					var num = String.Format ("{0}.0", ver.Version.Major + 1);
					return new SemanticVersion (num);
				}
			}
		}

		/// <summary>
		/// Slides go under "slides/{Order}" and other items under "{ModuleType}/{Order}", e.g.
		/// "issues/4".
		/// </summary>
		private string GenerateSubfolderFromItem (PresentationItem item)
		{
			// Slides are special we don't preserve module folder structure here
			var moduleType = item.IsSlide ? "slides" : item.ModuleType;

			// Items sharing a type and Order, such as the pages of one document, share a
			// subfolder.
			var folder = Path.Combine (moduleType, item.Order.ToString ());

			return folder;
		}

		/// <summary>
		/// One reference from the main issue to an addendum issue; Id matches the id attribute of
		/// the issue written for that group.
		/// </summary>
		class Addendum
		{
			public string Id;
			public string Source;
			public string Title;
			public string Group;
		}

		/// <summary>
		/// Builds one issue element from items and adds it to the package content; an empty list
		/// writes nothing. A null addendum marks the issue itself as an addendum; a list adds
		/// issueRef entries instead.
		/// </summary>
		private void AddIssueXMLFromItems (List<PresentationItem> items, string issueId, string title, string type, string description, List<Addendum> addendum, MetaBuilder builder)
		{
			if (items.Count > 0)
			{
				var assets = new Dictionary<string, Asset>();

				// Build the document
				var issue = XElement.Parse (_issueTemplate);
				// Every call parses its own copy of the template, so edits never leak between
				// issues.
				issue.Add (new XAttribute ("id", issueId));

				// Addendum
				if (addendum != null)
				{
					var sa = issue.Element ("addendum");
					foreach (var d in addendum)
					{
						var a = new XElement ("issueRef");
						a.Add (new XAttribute ("src", d.Source));
						a.Add (new XAttribute ("id", d.Id));
						a.Add (new XAttribute ("group", d.Group));
						var t = new XElement ("title");
						t.Value = d.Title;
						a.Add (t);
						sa.Add (a);
					}
				}
				else
				{
					// Addendum issues are flagged with addendum="true" rather than listing further
					// references.
					issue.Add (new XAttribute ("addendum", "true"));
				}

				// Pages
				var pages = issue.Element ("pages");
				// Holds the ref of the first resolved item, later used as the issue's cover image;
				// stays "" if none resolves.
				string image = "";
				foreach (var item in items)
				{
					var module = AppManager.Modules.ResolvePresentationItem (item, true);
					if (module != null)
					{
						// File subfolder
						var sub = GenerateSubfolderFromItem (item);
						// The page ref uses the same subfolder and post-"/contents/" part that
						// AddFile used for src, so refs point at the packaged files.
						var path = module.GetImagePath (ImagePathType.Source, item.ModuleItemPosition);
						var filename = ExtractContentsPath (path);

						// Build page ref
						var page = new XElement ("page");
						// Page ids are the items' places in the list: the pages of one document
						// or issue share its Order.
						page.Add (new XAttribute ("id", items.IndexOf (item)));
						page.Add (new XAttribute ("type", "image"));
						var uri = new XElement ("ref");
						uri.Value = Path.Combine (sub, filename);
						page.Add (uri);
						pages.Add (page);

						// Build assets
						if (module.GetType () == typeof(Issue))
						{
							// Assets are only collected for exact Issue instances, from the page
							// whose Id equals the item's ModuleItemPosition.
							var d = module as Issue;
							// First throws when no page of the issue has that Id.
							var localAssets = d.Collection.Pages.Where (p => p.Id == item.ModuleItemPosition).First().Assets.ToList();

							if (localAssets.Count > 0)
							{
								var sad = new XElement ("assets");
								foreach (var asset in localAssets)
								{
									if (asset != null)
									{
										// Keys combine asset id and item Order, so the same asset
										// used by two items at different Orders is packaged twice,
										// while repeats within one Order are stored once.
										var key = asset.Id + "-" + item.Order;
										if (!assets.ContainsKey (key))
										{
											assets.Add (key, asset);
										}
										var a = new XElement ("asset");
										a.Add (new XAttribute ("assetId", key));
										sad.Add (a);
									}
								}

								page.Add (sad);

								// Make sure page width is set properly since this will affect asset positioning
								var width = d.Collection.GetOption ("editorWidth", "");
								// The editorWidth attribute is only written when the page has
								// assets, since it only affects asset positioning.
								if (!string.IsNullOrWhiteSpace (width))
								{
									page.Add (new XAttribute ("editorWidth", width));
								}
							}
						}

						// Grab the first image to use
						if (string.IsNullOrEmpty (image))
						{
							image = Path.Combine (sub, filename);
						}
					}
				}

				// Add assets to issue
				var issueAssets = new XElement ("assets");
				// Each asset gets its own "assets/{counter}" folder for its files.
				var counter = 0;
				foreach (var a in assets)
				{
					var key = a.Key;
					var asset = a.Value;
					try
					{
						// If serialising the asset or adding any of its files throws, the
						// exception is swallowed and counter is not advanced, so the next asset
						// reuses that number.
						var imAsset = XElement.Parse (asset.ToString(key, "assets/" + counter.ToString ()));
						issueAssets.Add (imAsset);
						foreach (var f in asset.GetFileReferences ())
						{
							this.AddFile (f, "assets/" + counter.ToString (), builder);
						}
						counter++;
					} catch (Exception) {
					}
				}
				issue.Add (issueAssets);

				// Update title
				var titleNode = issue.Element ("title");
				titleNode.Value = title;

				// Update image
				titleNode = issue.Element ("image");
				titleNode.Value = image;

				// Update metadata
				titleNode = issue.Element ("metadata").Elements ("meta").Where (e => e.Attribute ("key").Value == "description").First ();
				titleNode.Value = description;
				titleNode = issue.Element ("metadata").Elements ("meta").Where (e => e.Attribute ("key").Value == "volume").First ();
				titleNode.Value = type;
				titleNode = issue.Element ("metadata").Elements ("meta").Where (e => e.Attribute ("key").Value == "date").First ();
				// "y" is the year-month pattern, formatted in the current culture.
				titleNode.Value = DateTime.Now.ToString ("y");

				// Add to the package content
				builder.AddContent (issue);
			}
		}

		/// <summary>
		/// Drops every "presentation" tag and joins the rest, each followed by a space:
		/// "presentation news sports" gives "news sports ". No remaining tags gives "None".
		/// </summary>
		private static string ParseCategory (string tags)
		{
			var final = "";
			// RemoveEmptyEntries makes repeated spaces harmless.
			var allTags = tags.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var t in allTags)
			{
				if (t != "presentation")
				{
					final = final + t + " ";
				}
			}

			if (string.IsNullOrEmpty (final))
			{
				final = "None";
			}

			return final;
		}

		/// <summary>
		/// True only when path resolves to somewhere strictly inside folder, after both are made
		/// absolute.
		/// </summary>
		private static bool IsWithinFolder (string folder, string path)
		{
			// Appending the separator stops a sibling such as "/pkgs/abc2" passing as inside
			// "/pkgs/abc"; the comparison is ordinal and case-sensitive.
			var root = Path.GetFullPath (folder).TrimEnd (Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath (path).StartsWith (root, StringComparison.Ordinal);
		}

		/// <summary>
		/// Missing attributes read as "", so the Convert calls on import receive an empty string
		/// rather than null.
		/// </summary>
		private static string GetNodeAttribute (XElement node, string key)
		{
			if (node.Attribute (key) != null)
			{
				return node.Attribute (key).Value;
			}
			else
			{
				return "";
			}
		}

		#endregion
	}
}
