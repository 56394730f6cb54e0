/*
 * Tests that build, publish and import presentation packages against a local test server and the
 * app's stores. The helpers set up what each test needs. AddDataModule copies Data/modules into
 * the package folder and puts one parsed module in the shell so that gallery and issue items can
 * resolve. Item writes the presentationItems XML that the importer reads, and Describe flattens a
 * stored item so whole sequences compare as one string array. Each test makes its own rows, keyed
 * by Unique ids and author names, and deletes them again.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Cymetra.And.Packaging;
using Cyvetix.Folio;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Mspec;
using Cyvetix.Folio.Presentations;
using Cyvetix.Folio.Stores;
using Xunit;
using static Folio.Tests.FolioStoresTests;
using static Folio.Tests.TestFiles;

namespace Folio.Tests
{
	/// <summary>
	/// Presentation packages: the next version from the replacement server, a shared
	/// presentation's package published there and imported again, and a session's package. In the
	/// Device collection: packing runs in the started app (its progress popup and folders), the
	/// import fills the app's stores, and a publish goes through the app's package folder.
	/// </summary>
	[Collection ("Device")]
	public class FolioPackagingTests
	{
		/// <summary>
		/// Builds one item element with every attribute the importer reads. The package id, key and
		/// position are fixed, and the description repeats the module item id. The bad-import test
		/// removes this element's order attribute to make the read fail.
		/// </summary>
		static XElement Item (string moduleType, string moduleId, string moduleItemId, int order, bool slide)
		{
			return new XElement ("item", new XAttribute ("moduleType", moduleType), new XAttribute ("moduleId", moduleId),
				new XAttribute ("packageId", "pkg"), new XAttribute ("moduleItemId", moduleItemId), new XAttribute ("moduleItemKey", ""),
				new XAttribute ("moduleItemPosition", "1"), new XAttribute ("description", moduleItemId),
				new XAttribute ("order", order), new XAttribute ("isSlide", slide ? "true" : "false"));
		}

		/// <summary>
		/// Joins type, module, order and slide flag with spaces. For example, a custom slide at
		/// order 0 gives "slides custom 0 True".
		/// </summary>
		static string Describe (PresentationItem item)
		{
			return string.Join (" ", item.ModuleType, item.ModuleId, item.Order, item.IsSlide);
		}

		/// <summary>
		/// A module of Data/modules, installed as the package of this id and added to the shell,
		/// where presentation items resolve.
		/// </summary>
		static Cyvetix.Folio.Api.Module AddDataModule (string packageId, string moduleId)
		{
			// Each call copies the whole Data/modules tree into the package's folder, so two
			// modules of one package can be added by two calls with the same package id.
			Packager.DirectoryCopy (FolioApp.Data ("modules"), Path.Combine (Packager.DefaultPackageFolder, packageId), true);
			// Single fails the test early if the package holds no module with this id, or more
			// than one.
			var module = new PackageContext (packageId).FindModules ().Single (m => m.Id == moduleId);
			// The items must parse before callers read module.Items [0].
			Assert.True (module.ParseItems ());
			// Callers take the module out of the shell again where later steps must not resolve
			// its items.
			AppManager.Content.Shell.Modules.Add (module);
			return module;
		}

		static void DeletePresentation (Presentation presentation)
		{
			using (var presentations = new Presentations ())
			using (var items = new PresentationItems ()) {
				// The items go first, so no item rows are left pointing at a deleted presentation
				// id.
				items.DeleteAllForPresentation (presentation.ID);
				presentations.Delete (presentation);
			}
		}

		[Fact]
		public async Task TheNextVersionIsOneMajorAboveTheServersLatest ()
		{
			using (var server = new TestServer ()) {
				string id = Unique ("next");
				// With no package of this id on the server, the next version is 1.0.
				Assert.Equal (new SemanticVersion ("1.0"), await PackageBuilder.GetNextVersion (server.Url, id));

				// With 2.3 published, the next version is 3.0: the major number goes up by one and
				// the minor resets.
				server.Add (id, "2.3");
				Assert.Equal (new SemanticVersion ("3.0"), await PackageBuilder.GetNextVersion (server.Url, id));
			}
		}

		[Fact]
		public void ASharedPresentationIsPublishedAndImportedWithItsItems ()
		{
			string id = Unique ("share"), author = Unique ("sharer");
			// Starting the app brings up the stores, shell and package folder that the packager
			// and importer use.
			FolioApp.Start ();
			// The sharer's gallery module (of Data/modules) holds the picture; the importer's does not.
			var photos = AddDataModule ("share-modules", "photos");
			var mags = AddDataModule ("share-modules", "mags");
			var slide = NewCustomSlide ("Welcome");
			// A 16 by 12 icon is checked again after the import, which shows that the icon travels
			// in the package.
			var presentation = new Presentation { Title = "Deck", Description = "For the fair", Category = "sales", Username = author, IconImage = NewImage (16, 12) };
			using (var presentations = new Presentations ())
				presentations.Add (presentation);
			using (var items = new PresentationItems ()) {
				var item = slide.AsPresentationItem ();
				item.PresentationID = presentation.ID;
				// The copy of the slide is pointed at this presentation as the first slide.
				item.Order = 0;
				items.Add (item);
				// This is order 0 as well, since slides and each module type are numbered in
				// separate sequences.
				items.Add (new PresentationItem { PresentationID = presentation.ID, ModuleType = "gallery", ModuleId = "photos", PackageId = "share-modules", ModuleItemId = photos.Items [0].Id, Order = 0 });
				// This is given order 1 although it is the only issues item. After the import it
				// comes back with order 0.
				items.Add (new PresentationItem { PresentationID = presentation.ID, ModuleType = "issues", ModuleId = "mags", PackageId = "share-modules", ModuleItemId = mags.Items [0].Id, Order = 1 });
			}
			using (var server = new TestServer ()) {
				// Built and published as PresentationManager shares one.
				using (var package = new PresentationPackager (presentation, id, false).CreatePackage (server.Url))
					package.Publish (server.Url, TestServer.ApiKey);
				// Before the import, the sharer's side is emptied. The gallery loses its items, so
				// the gallery item cannot resolve. The issues module leaves the shell, and the
				// slide's files and the presentation rows are deleted. Whatever comes back
				// afterwards can only have come from the package.
				photos.Items.Clear ();
				AppManager.Content.Shell.Modules.Remove (mags);
				CustomSlideState.Delete (slide.Id);
				DeletePresentation (presentation);

				// A fresh folder makes the packager download and unpack the package from the
				// server instead of finding it in the app's package folder.
				string folder = TestServer.NewFolder ();
				using (var packager = new Packager (server.Url, folder)) {
					Assert.True (packager.InstallPackage (id, null, false));
					// The issue's addendum keeps its two pages apart.
					var addendum = XDocument.Load (Path.Combine (folder, id, "content.xml")).Root.Elements ("issue").Single (i => (string) i.Attribute ("id") == id + "_issues_1");
					Assert.Equal (new [] { "0", "1" }, addendum.Element ("pages").Elements ("page").Select (p => (string) p.Attribute ("id")));
					// The installed package is listed so that it can be handed to the importer as
					// a package reference.
					var shared = packager.GetAvailablePackages (true).Single (p => p.Id == id);
					// The gallery item does not resolve, so the import is reported incomplete.
					Assert.False (PresentationPackager.UnpackagePackage (shared, server.Url, folder));
				}
			}

			using (var presentations = new Presentations ())
			using (var items = new PresentationItems ()) {
				// Because the author name is unique, exactly one imported presentation is
				// expected.
				var imported = presentations.GetByUsername (author).Single ();
				// The category is trimmed before the comparison. The import sets Imported to true.
				Assert.Equal ("Deck|For the fair|sales|True", string.Join ("|", imported.Title, imported.Description, imported.Category.Trim (), imported.Imported));
				Assert.Equal (new Cymetra.UI.Size (16, 12), imported.IconImage.Size);

				// Ordering by row id gives the order in which the importer stored the items:
				// slide, gallery, issues.
				var stored = items.GetByPresentationId (imported.ID).OrderBy (i => i.ID).ToList ();
				Assert.Equal (new [] { "slides custom 0 True", "gallery photos 0 False", "issues mags 0 False" }, stored.Select (Describe));
				// The slide's files are copied into a new slide of its own.
				Assert.NotEqual (slide.Id, stored [0].ModuleItemId);
				Assert.Equal ("Welcome", CustomSlideState.FromId (stored [0].ModuleItemId).Title);
				items.DeleteAllForPresentation (imported.ID);
				presentations.Delete (imported);
			}
		}

		[Fact]
		public void ASessionIsPackedForProcessingWithItsPresentations ()
		{
			FolioApp.Start ();
			var slide = NewCustomSlide ("Hello");
			// The SessionIntro type is what yields "folio-session-intro" in the issue's metadata
			// below.
			var intro = new Presentation { Title = "Intro", Description = "Read me", Type = PresentationSpecialType.SessionIntro };
			using (var presentations = new Presentations ())
				presentations.Add (intro);
			using (var items = new PresentationItems ()) {
				var item = slide.AsPresentationItem ();
				item.PresentationID = intro.ID;
				item.Order = 0;
				items.Add (item);
			}

			// Built as the session send controller builds one.
			var builder = new PackageBuilder ();
			// ProcessingInfo becomes an info entry of the processing element. IssueMeta becomes a
			// meta entry of each issue. The zip is checked for both.
			builder.ProcessingInfo.Set ("title", "Tasting");
			builder.IssueMeta.Set ("folio-session-title", "Tasting");
			builder.AddPresentation (intro);
			// The unique id keeps each run's package apart.
			var meta = new Metadata { Id = Unique ("session"), Version = "1.0", Authors = "ann@example.com", Description = "Tasting", Summary = "", Tags = "Presentation For Me", ReleaseNotes = "" };
			using (var package = builder.Build (meta, false))
			using (var zip = ZipFile.OpenRead (package.Path)) {
				var content = XDocument.Load (zip.GetEntry ("content.xml").Open ()).Root;
				var processing = content.Element ("processing");
				// The test expects the processing type "session" from a builder given only
				// presentations.
				Assert.Equal ("session", (string) processing.Attribute ("type"));
				Assert.Equal ("Tasting", (string) processing.Element ("info").Attribute ("value"));
				// Each presentation becomes an issue whose id is "presentation-" plus the
				// presentation's row id, for example "presentation-42".
				string issueId = "presentation-" + intro.ID;
				var item = processing.Element ("items").Elements ("item").Single ();
				// The single processing item names the issue, the module ("custom" for custom
				// slides) and the slide's id.
				Assert.Equal (issueId + " custom " + slide.Id, string.Join (" ", (string) item.Attribute ("issueId"), (string) item.Attribute ("moduleId"), (string) item.Attribute ("moduleItemId")));

				var issue = content.Element ("issue");
				Assert.Equal (issueId, (string) issue.Attribute ("id"));
				var metas = issue.Element ("metadata").Elements ("meta").ToDictionary (m => (string) m.Attribute ("key"), m => m.Value);
				// The title is stored as "volume", next to the special type and the session title
				// set through IssueMeta.
				Assert.Equal ("Intro folio-session-intro Tasting", string.Join (" ", metas ["volume"], metas ["folio-presentation-type"], metas ["folio-session-title"]));
				// The page ref is relative, "<presentation id>/slides/0/generated.jpg". The next
				// check finds the same path under "contents/" in the zip.
				Assert.Equal (intro.ID + "/slides/0/generated.jpg", issue.Element ("pages").Element ("page").Element ("ref").Value);
				Assert.NotNull (zip.GetEntry ("contents/" + intro.ID + "/slides/0/generated.jpg"));
			}
			CustomSlideState.Delete (slide.Id);
			DeletePresentation (intro);
		}

		[Fact]
		public void AnIssueInASessionIsPackedAsAnAddendumThatRefersToItsCopiedPages ()
		{
			FolioApp.Start ();
			var mags = AddDataModule ("session-modules", "mags");
			var presentation = new Presentation { Title = "Reading", Description = "" };
			using (var presentations = new Presentations ())
				presentations.Add (presentation);
			using (var items = new PresentationItems ())
				items.Add (new PresentationItem { PresentationID = presentation.ID, ModuleType = "issues", ModuleId = "mags", PackageId = "session-modules", ModuleItemId = mags.Items [0].Id, Order = 0 });
			// The try/finally takes the module out of the shell and deletes the presentation even
			// when an assertion fails.
			try {
				var builder = new PackageBuilder ();
				builder.AddPresentation (presentation);
				var meta = new Metadata { Id = Unique ("session"), Version = "1.0", Authors = "ann@example.com", Description = "Reading", Summary = "", Tags = "", ReleaseNotes = "" };
				using (var package = builder.Build (meta, false))
				using (var zip = ZipFile.OpenRead (package.Path)) {
					var content = XDocument.Load (zip.GetEntry ("content.xml").Open ()).Root;
					// The addendum's id joins the presentation's issue id, the module type and a
					// number with hyphens. For the single issues item at order 0 this is
					// "presentation-<id>-issues-0".
					var addendum = content.Elements ("issue").Single (i => (string) i.Attribute ("id") == "presentation-" + presentation.ID + "-issues-0");
					// Both pages of the module's first issue are kept, with the ids 0 and 1.
					Assert.Equal (new [] { "0", "1" }, addendum.Element ("pages").Elements ("page").Select (p => (string) p.Attribute ("id")));
					string page = addendum.Element ("pages").Element ("page").Element ("ref").Value;
					// The processing copies the page's file to this ref.
					Assert.Equal ("session-modules/img.png", (string) content.Element ("processing").Element ("files").Elements ("file").Single (f => (string) f.Attribute ("src") == page).Attribute ("dest"));
				}
			} finally {
				AppManager.Content.Shell.Modules.Remove (mags);
				DeletePresentation (presentation);
			}
		}

		[Fact]
		public void AnOldPackagesIssuePagesBecomeCustomSlides ()
		{
			string folder = TestServer.NewFolder (), id = Unique ("old"), author = Unique ("old");
			// Builds an older package layout by hand in a fresh folder: an empty presentationItems
			// and one issue whose imagesDir option points at /contents.
			string contents = Path.Combine (folder, id, "contents");
			Directory.CreateDirectory (contents);
			// A 20 by 10 image serves as the first page. Its size is checked again on the
			// resulting slide.
			NewImage (20, 10).SaveAsPng (Path.Combine (contents, "page1.png"));
			// One ref names the image inside contents, and the other climbs out of the package
			// folder. The import is expected to yield a single slide.
			var pages = new XElement ("pages", new [] { "page1.png", "../../outside.png" }.Select (r => new XElement ("page", new XElement ("ref", r))));
			var issue = new XElement ("issue", new XElement ("options", new XElement ("option", new XAttribute ("key", "imagesDir"), "/contents")), pages);
			new XElement ("content", new XElement ("presentationItems"), issue).Save (Path.Combine (folder, id, "content.xml"));

			// The reference sets no category. The imported presentation's category comes back as
			// "None".
			var old = new PackageRef { Id = id, Authors = author, Description = "Old deck", Tags = "presentation" };
			// The package already sits in the folder that the importer is given.
			Assert.True (PresentationPackager.UnpackagePackage (old, "http://127.0.0.1:1/", folder));

			using (var presentations = new Presentations ())
			using (var items = new PresentationItems ()) {
				var imported = presentations.GetByUsername (author).Single ();
				Assert.Equal ("None", imported.Category);
				// Single: one slide results from the two page refs.
				var slide = items.GetByPresentationId (imported.ID).Single ();
				Assert.Equal ("slides custom 0 True", Describe (slide));
				// The slide's generated image keeps the page's size.
				using (var image = Cymetra.UI.Image.FromFile (CustomSlideState.FromId (slide.ModuleItemId).GeneratedImagePath))
					Assert.Equal (new Cymetra.UI.Size (20, 10), image.Size);
				items.DeleteAllForPresentation (imported.ID);
				presentations.Delete (imported);
			}
		}

		[Fact]
		public void AnImportThatFailsOrLiesOutsideThePackageFolderLeavesNoPresentation ()
		{
			// Packages live in parent/packages. A second copy of the package is written one level
			// above, in parent itself.
			string parent = TestServer.NewFolder (), folder = Path.Combine (parent, "packages"), id = Unique ("bad"), author = Unique ("bad");
			var content = new XElement ("content", new XElement ("presentationItems", Item ("gallery", "m", "pic", 0, false)));
			Directory.CreateDirectory (Path.Combine (parent, id));
			// This copy, outside the package folder, is still valid because it keeps its order
			// attribute.
			content.Save (Path.Combine (parent, id, "content.xml"));
			// An item without its order cannot be read.
			content.Element ("presentationItems").Element ("item").Attribute ("order").Remove ();
			Directory.CreateDirectory (Path.Combine (folder, id));
			// The broken copy is the one inside the package folder.
			content.Save (Path.Combine (folder, id, "content.xml"));

			// Reading the broken package throws, and the FormatException reaches the caller.
			Assert.Throws<FormatException> (() => PresentationPackager.UnpackagePackage (new PackageRef { Id = id, Authors = author, Tags = "" }, "http://127.0.0.1:1/", folder));
			// The id "../<id>" would reach the valid copy outside the package folder. The call
			// returns true, yet the final check finds no presentation stored.
			Assert.True (PresentationPackager.UnpackagePackage (new PackageRef { Id = "../" + id, Authors = author, Tags = "" }, "http://127.0.0.1:1/", folder));
			// An id with no folder also returns true and stores nothing.
			Assert.True (PresentationPackager.UnpackagePackage (new PackageRef { Id = "missing", Authors = author, Tags = "" }, "http://127.0.0.1:1/", folder));

			using (var presentations = new Presentations ())
				Assert.Empty (presentations.GetByUsername (author));
		}
	}
}
