/*
 * TestServer runs a PackageServer.Server over a fresh folder and builds each package it serves
 * with Packager.PackPackage, so the packing code is exercised by every test that uses it. Add
 * writes a manifest, a content element and one contents file into a scratch folder and packs them
 * into the server's folder or another one. PackagingTests exercises Packager against it: packing,
 * listing with and without prereleases, install with log and progress, uninstall, update, push
 * with key checks, an unreachable server, missing packages, package-file checks and dependencies.
 * Most tests give the Packager its own folder. The one that uses the default folder shares it with
 * other Device-collection tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Xml.Linq;
using Cymetra.And.Packaging;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// A replacement package server on a free loopback port, over its own folder, with packages
	/// made by Packager.PackPackage.
	/// </summary>
	sealed class TestServer : IDisposable
	{
		/// <summary>
		/// The server is built with this key. A push with it is accepted, while a push with another
		/// key gets Forbidden.
		/// </summary>
		public const string ApiKey = "test-key";
		/// <summary>
		/// Field initializers run before the constructor body, so the folder exists when the server
		/// is built over it.
		/// </summary>
		public readonly string Folder = NewFolder ();
		public readonly PackageServer.Server Server;

		public TestServer ()
		{
			Server = new PackageServer.Server (Folder, ApiKey);
			Server.Start (0);
		}

		public string Url {
			get { return Server.Url; }
		}

		public static string NewFolder ()
		{
			// Each call makes a new folder named by a GUID in "N" format (32 hex digits, no
			// hyphens), so no two callers share a build or output folder.
			string folder = Path.Combine (TestSetup.DataDir, "pkg-" + Guid.NewGuid ().ToString ("N"));
			Directory.CreateDirectory (folder);
			return folder;
		}

		/// <summary>
		/// The text of a file of a package installed in the app's package folder.
		/// </summary>
		public static string Installed (string id, string file)
		{
			// Reads from DefaultPackageFolder joined with the id and the relative file, for
			// example ("mp-v2", "contents/a.txt"). It does not read any Packager's own
			// PackageFolder.
			return File.ReadAllText (Path.Combine (Packager.DefaultPackageFolder, id, file));
		}

		/// <summary>
		/// Packs id/version (contents/&lt;file&gt; holding text, content.xml from content) into
		/// outputFolder, the server's folder by default, and returns the package file.
		/// </summary>
		public string Add (string id, string version, string content = "<content />", string file = "a.txt", string text = null, string dependency = null, string outputFolder = null)
		{
			// A scratch folder per call keeps two versions of the same id from overwriting each
			// other's build files.
			string build = NewFolder ();
			Directory.CreateDirectory (Path.Combine (build, "contents"));
			// The default text is the id and the version, for example "upd 2.0", which tests read
			// back to tell installed versions apart.
			File.WriteAllText (Path.Combine (build, "contents", file), text ?? id + " " + version);
			var metadata = new XElement ("metadata", new XElement ("id", id), new XElement ("version", version), new XElement ("authors", "tester"));
			if (dependency != null) {
				// A dependency is given by id only, with no version range.
				metadata.Add (new XElement ("dependencies", new XElement ("dependency", new XAttribute ("id", dependency))));
			}
			// The file is listed with a backslash src and target "contents". The content string is
			// parsed and appended as one element, so it must be a single well-formed element or
			// XElement.Parse throws.
			new XElement ("package", metadata,
				new XElement ("files", new XElement ("file", new XAttribute ("src", "contents\\" + file), new XAttribute ("target", "contents"))),
				XElement.Parse (content)).Save (Path.Combine (build, "Package.mspec"));
			// A package packed into the server's folder is listed right away. A package packed
			// into another folder stays off the server until it is pushed.
			using (var packager = new Packager (Url, build)) {
				return packager.PackPackage (Path.Combine (build, "Package.mspec"), outputFolder ?? Folder).Path;
			}
		}

		public void Dispose ()
		{
			Server.Dispose ();
		}
	}

	/// <summary>
	/// In the Device collection with PackageManagerTests, whose resets empty the app's package
	/// folder that one of these tests installs into.
	/// </summary>
	[Collection ("Device")]
	public class PackagingTests
	{
		[Fact]
		public void PacksAManifestIntoAPackageFile ()
		{
			using (var server = new TestServer ()) {
				string file = server.Add ("pack-me", "1.2", "<content><module id=\"m1\" /></content>", outputFolder: TestServer.NewFolder ());

				// The package file is named id.version.mpkg. Inside it, the manifest entry is
				// named after the id, and its elements are in the nuspec schema namespace.
				Assert.Equal ("pack-me.1.2.mpkg", Path.GetFileName (file));
				using (var zip = ZipFile.OpenRead (file)) {
					XNamespace ns = "http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd";
					var manifest = XDocument.Load (zip.GetEntry ("pack-me.mspec").Open ()).Root;
					Assert.Equal ("1.2", (string) manifest.Element (ns + "metadata").Element (ns + "version"));
					// content.xml holds the content element that was passed to Add.
					Assert.Equal ("m1", (string) XDocument.Load (zip.GetEntry ("content.xml").Open ()).Root.Element ("module").Attribute ("id"));
					Assert.Equal ("pack-me 1.2", new StreamReader (zip.GetEntry ("contents/a.txt").Open ()).ReadToEnd ());
				}
			}
		}

		[Fact]
		public void ListsTheServersPackagesAndTheirLatestVersions ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				server.Add ("list-a", "1.0");
				server.Add ("list-a", "1.1");
				server.Add ("list-b", "2.0-beta");

				// With true, only the latest version per id is listed; with false, every version
				// is. In both cases the prerelease 2.0-beta is left out while ShowPrerelease is
				// off.
				Assert.Equal (new [] { "list-a 1.1" }, packager.GetAvailablePackages (true).Select (p => p.Id + " " + p.Version));
				Assert.Equal (new [] { "list-a 1.0", "list-a 1.1" }, packager.GetAvailablePackages (false).Select (p => p.Id + " " + p.Version));
				Assert.Equal (new SemanticVersion ("1.1"), packager.GetLatestVersion ("list-a"));
				// An id that has only a prerelease version has no latest version while prereleases
				// are hidden.
				Assert.Null (packager.GetLatestVersion ("list-b"));

				packager.ShowPrerelease = true;
				Assert.Equal (new [] { "list-a 1.1", "list-b 2.0-beta" }, packager.GetAvailablePackages (true).Select (p => p.Id + " " + p.Version));
				Assert.Equal ("tester", packager.GetAvailablePackages (true).First ().Authors);
			}
		}

		[Fact]
		public void InstallsAPackageIntoTheAppsFilesFolderWithProgressAndUninstallsIt ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url)) {
				server.Add ("files-folder", "1.0", "<content><module id=\"m1\" /></content>");
				var log = new List<string> ();
				var status = new List<int> ();
				packager.LogMessage += (s, e) => log.Add (e.MessageText);
				packager.StatusChange += (s, e) => status.Add (e.PercentComplete);

				Assert.True (packager.InstallPackage ("files-folder", null, false));

				string folder = Path.Combine (Cymetra.App.Current.FilesDir.AbsolutePath, "packages", "files-folder");
				// Appending "files-folder/" directly works only because DefaultPackageFolder ends
				// with a slash, which this assertion checks.
				Assert.Equal (folder + "/", Packager.DefaultPackageFolder + "files-folder/");
				Assert.True (File.Exists (Path.Combine (folder, "content.xml")));
				Assert.Equal ("files-folder 1.0", File.ReadAllText (Path.Combine (folder, "contents", "a.txt")));
				Assert.True (packager.IsInstalled ("files-folder", "1.0"));
				Assert.Contains (packager.GetInstalledPackages (), p => p.Id == "files-folder" && p.IsInstalled);
				Assert.Contains ("Extracting 'files-folder' 1.0", log);
				// The last progress event reports 100 percent.
				Assert.Equal (100, status.Last ());

				packager.UninstallPackage ("files-folder", null);
				Assert.False (packager.IsInstalled ("files-folder", null));
				// Uninstalling removes the package's folder as well as its installed state.
				Assert.False (Directory.Exists (folder));
			}
		}

		[Fact]
		public void UpdatesToTheNewerVersion ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				server.Add ("upd", "1.0");
				Assert.True (packager.InstallPackage ("upd", null, false));
				// No update is reported at the installed version. Once 2.0 is on the server, one
				// is.
				Assert.False (packager.IsUpdateAvailable ("upd", null, false));

				server.Add ("upd", "2.0");
				Assert.True (packager.IsUpdateAvailable ("upd", null, false));
				Assert.True (packager.UpdatePackage ("upd", false));

				Assert.True (packager.IsInstalled ("upd", "2.0"));
				// The file is read from packager.PackageFolder, the folder given at construction.
				Assert.Equal ("upd 2.0", File.ReadAllText (Path.Combine (packager.PackageFolder, "upd", "contents", "a.txt")));
				Assert.False (packager.IsUpdateAvailable ("upd", null, false));
			}
		}

		[Fact]
		public void APushedPackageIsListed ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				string file = server.Add ("pushed", "3.0", outputFolder: TestServer.NewFolder ());
				// The file was packed outside the server's folder, so nothing is listed before the
				// push.
				Assert.Empty (packager.GetAvailablePackages (true));

				packager.PushPackage (file, TestServer.ApiKey);

				Assert.Equal (new [] { "pushed 3.0" }, packager.GetAvailablePackages (true).Select (p => p.Id + " " + p.Version));
				// The same version twice is refused.
				var ex = Assert.Throws<HttpRequestException> (() => packager.PushPackage (file, TestServer.ApiKey));
				Assert.Equal (HttpStatusCode.Conflict, ex.StatusCode);
			}
		}

		[Fact]
		public void APushWithAWrongApiKeyIsRefused ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				string file = server.Add ("refused", "1.0", outputFolder: TestServer.NewFolder ());

				var ex = Assert.Throws<HttpRequestException> (() => packager.PushPackage (file, "wrong-key"));

				Assert.Equal (HttpStatusCode.Forbidden, ex.StatusCode);
				// A refused push adds nothing, even to the list that includes every version.
				Assert.Empty (packager.GetAvailablePackages (false));
			}
		}

		[Fact]
		public void AnUnreachableServerFailsInstallAndQueries ()
		{
			using (var packager = new Packager (AppProcess.ClosedUrl (), TestServer.NewFolder ())) {
				var log = new List<string> ();
				packager.LogMessage += (s, e) => log.Add (e.MessageText);

				// With no server answering, an install returns false and logs the failure, while
				// listing throws. The installed list still comes back, empty.
				Assert.False (packager.InstallPackage ("any", null, false));
				Assert.StartsWith ("Installing 'any' failed:", log.Last ());
				Assert.Throws<HttpRequestException> (() => packager.GetAvailablePackages (true));
				Assert.Empty (packager.GetInstalledPackages ());
			}
		}

		[Fact]
		public void APackageThatIsNotThereIsNeitherInstalledNorUpdatedNorUninstalled ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				var log = new List<string> ();
				packager.LogMessage += (s, e) => log.Add (e.MessageText);

				// For an id the server lacks: install returns false with a log line, the latest
				// version is null and update returns false. Uninstall throws instead.
				Assert.False (packager.InstallPackage ("missing", null, false));
				Assert.Contains ("was not found on the server", log.Last ());
				Assert.Null (packager.GetLatestVersion ("missing"));
				Assert.False (packager.UpdatePackage ("missing", false));
				Assert.Throws<InvalidOperationException> (() => packager.UninstallPackage ("missing", null));
			}
		}

		[Fact]
		public void InstallsAPackageFileOnlyForItsOwnIdAndVersionAndInsideItsFolder ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				string file = server.Add ("local", "1.0", outputFolder: TestServer.NewFolder ());

				// The file's own id and version are checked: asking for another version or another
				// id throws InvalidDataException.
				Assert.Throws<InvalidDataException> (() => packager.InstallPackageFromFile ("local", "2.0", file));
				Assert.Throws<InvalidDataException> (() => packager.InstallPackageFromFile ("other", null, file));
				using (var zip = ZipFile.Open (file, ZipArchiveMode.Update)) {
					// Adds an entry whose path climbs out of the install folder. The whole file is
					// then refused, nothing is installed and nothing is written outside.
					zip.CreateEntry ("../escaped.txt");
				}
				Assert.Throws<InvalidDataException> (() => packager.InstallPackageFromFile ("local", "1.0", file));
				Assert.Empty (packager.GetInstalledPackages ());
				Assert.False (File.Exists (Path.Combine (packager.PackageFolder, "escaped.txt")));
			}
		}

		[Fact]
		public void InstallsDependenciesUnlessIgnored ()
		{
			using (var server = new TestServer ())
			using (var packager = new Packager (server.Url, TestServer.NewFolder ())) {
				server.Add ("lib", "1.0");
				server.Add ("app", "1.0", dependency: "lib");

				// True skips dependencies, so lib stays uninstalled. After app is uninstalled,
				// installing again with false brings lib 1.0 in too.
				Assert.True (packager.InstallPackage ("app", null, true));
				Assert.False (packager.IsInstalled ("lib", null));

				packager.UninstallPackage ("app", null);
				Assert.True (packager.InstallPackage ("app", null, false));
				Assert.True (packager.IsInstalled ("lib", "1.0"));
			}
		}
	}
}
