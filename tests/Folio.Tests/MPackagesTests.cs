/*
 * Tests MPackages, which lists and installs packages for a main id against a TestServer that each
 * test instance creates. Each test adds packages to the server and reads the feed through
 * GetRemoteAllPackagesInfo. It then installs entries from the feed, or from a package file, into
 * Packager.DefaultPackageFolder and reads the result back. Dispose deletes the folders of the ids
 * these tests install and stops the server. xUnit makes a new instance per fact, so each test has
 * its own server and its own cleanup.
 */
using System;
using System.IO;
using System.Linq;
using Cymetra.And.Packaging;
using Cyvetix.Folio.Controllers;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Controllers/MPackages against the replacement server. It installs into the app's package
	/// folder, which the other package tests share.
	/// </summary>
	[Collection ("Device")]
	public class MPackagesTests : IDisposable
	{
		/// <summary>
		/// Constructed once per test, since xUnit creates a new class instance for every fact.
		/// </summary>
		private readonly TestServer _server = new TestServer ();

		private MPackages NewPackages (string mainId)
		{
			return new MPackages (_server.Url, mainId, Cymetra.App.Current);
		}

		public void Dispose ()
		{
			// These are the ids the tests below install. The package folder is shared, so anything
			// left behind would be seen by other tests in the Device collection.
			foreach (string id in new[] { "mp-v2", "mp-menu", "mpf-v2" }) {
				string folder = Path.Combine (Packager.DefaultPackageFolder, id);
				if (Directory.Exists (folder))
					Directory.Delete (folder, true);
			}
			_server.Dispose ();
		}

		[Fact]
		public void TheFeedListsTheLatestVersionOfThePackagesOfTheMainId ()
		{
			_server.Add ("mp-v2", "1.0");
			_server.Add ("mp-v2", "2.0");
			_server.Add ("mp-menu", "1.0");
			_server.Add ("other-v2", "1.0");

			// The feed keeps only ids of main id "mp", so other-v2 is dropped. It keeps only the
			// highest version per id, and returns mp-menu before mp-v2 even though mp-v2 was added
			// first.
			var feed = NewPackages ("mp").GetRemoteAllPackagesInfo ();

			Assert.Equal (new[] { "mp-menu 1.0", "mp-v2 2.0" }, feed.Select (p => p.ID + " " + p.Version));
			// The download URL is the server URL followed by /api/v2/package/, the id and the
			// version.
			Assert.Equal (_server.Url + "/api/v2/package/mp-v2/2.0", feed [1].URL);
			Assert.True (feed [1].PackageSize > 0);
		}

		[Fact]
		public void InstallsTheMainPackageAndMergesAPartIntoItFromTheFeed ()
		{
			// The content declares mp-menu as an async dependency with clientDownload set, which
			// GetAsyncDependencies reads back after install.
			_server.Add ("mp-v2", "1.0", "<content><asyncDependencies><asyncDependency id=\"mp-menu\" clientDownload=\"true\" /></asyncDependencies></content>");
			_server.Add ("mp-menu", "1.0", file: "menu.txt", text: "the menu");
			var packages = NewPackages ("mp");
			var feed = packages.GetRemoteAllPackagesInfo ();

			// The main package is installed before the part. The part's menu.txt then appears
			// under mp-v2's contents rather than in a folder of its own.
			Assert.True (packages.InstallPackage (feed.Single (p => p.ID == "mp-v2")));
			Assert.True (packages.InstallPackage (feed.Single (p => p.ID == "mp-menu")));

			Assert.Equal ("mp-v2 1.0", TestServer.Installed ("mp-v2", "contents/a.txt"));
			Assert.Equal ("the menu", TestServer.Installed ("mp-v2", "contents/menu.txt"));
			Assert.True (packages.GetAsyncDependencies ("mp-v2").Single ().ClientDownload);
			var installed = packages.GetLocalAllPackagesInfo ();
			Assert.Contains (installed, p => p.ID == "mp-v2" && p.Version == "1.0");
			Assert.Contains (installed, p => p.ID == "mp-menu" && p.Version == "1.0");

			// A newer version installs over the installed one.
			_server.Add ("mp-v2", "2.0");
			// The feed is read again so that it includes the 2.0 just added.
			Assert.True (packages.InstallPackage (packages.GetRemoteAllPackagesInfo ().Single (p => p.ID == "mp-v2")));
			Assert.Contains (packages.GetLocalAllPackagesInfo (), p => p.ID == "mp-v2" && p.Version == "2.0");
		}

		[Fact]
		public void InstallsAPackageFromALocalFile ()
		{
			// The package file is written to a fresh folder, not the server's, so it is not in the
			// feed.
			string file = _server.Add ("mpf-v2", "1.0", outputFolder: TestServer.NewFolder ());
			var packages = NewPackages ("mpf");

			Assert.True (packages.InstallPackageFromFile ("mpf-v2", file));

			// Installing from a file removes the file. That is why the last call, with the file
			// gone, returns false.
			Assert.False (File.Exists (file));
			Assert.Equal ("mpf-v2 1.0", TestServer.Installed ("mpf-v2", "contents/a.txt"));
			Assert.Contains (packages.GetLocalAllPackagesInfo (), p => p.ID == "mpf-v2" && p.Version == "1.0");
			Assert.False (packages.InstallPackageFromFile ("mpf-v2", file));
		}
	}
}
