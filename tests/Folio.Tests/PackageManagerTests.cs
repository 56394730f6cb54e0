/*
 * Tests the package manager against a local test server. Each test creates a fresh server and
 * manager, publishes packages to the server, then drives install, update, uninstall, reset,
 * multi-part or pre-install calls. It checks the installed state, the extracted files on disk, and
 * the events and log messages the manager raises. Event handlers gather statuses, log text and
 * change counts into local lists, which are read once the calls return. The Device collection runs
 * these tests one after another, and they all share the default package folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using Cymetra.And.Packaging;
using Cyvetix.Ios;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Cyvetix.Ios.PackageManager against the replacement server, installing into the app's
	/// package folder; its change events arrive on the UI thread.
	/// </summary>
	[Collection ("Device")]
	public class PackageManagerTests
	{
		/// <summary>
		/// Every test builds its manager here, pointed at that test's server URL and with WifiOnly
		/// turned off.
		/// </summary>
		private static PackageManager NewManager (TestServer server)
		{
			return new PackageManager { PackageServerUrl = server.Url, WifiOnly = false };
		}

		[Fact]
		public void InstallsAndUpdatesWithItsEvents ()
		{
			using (var server = new TestServer ())
			using (var manager = NewManager (server)) {
				server.Add ("pm-shell", "1.0");
				var statuses = new List<StatusChangeEventArgs> ();
				var log = new List<string> ();
				int packagesChanged = 0, updatesChanged = 0;
				manager.StatusChange += (s, e) => statuses.Add (e);
				manager.LogMessage += (s, e) => log.Add (e.MessageText);
				manager.PackagesChanged += (s, e) => packagesChanged++;
				manager.UpdatesChanged += (s, e) => updatesChanged++;

				Assert.True (manager.Install ("pm-shell"));
				// Change events are delivered on the UI thread, so the test waits for the main
				// looper to go idle before reading the counters; the assertion fails if it is not
				// idle within 5000 ms.
				Assert.True (Looper.MainLooper.WaitForIdle (5000));

				Assert.True (manager.IsInstalled ("pm-shell", new SemanticVersion ("1.0")));
				Assert.Equal (1, packagesChanged);
				Assert.Contains ("Installing 'pm-shell'", log);
				Assert.Contains ("Extracting 'pm-shell' 1.0", log);
				// Two stages: the download maps to 0-50 overall, the extraction to 50-100.
				Assert.Contains (statuses, e => e.Status == "Downloading" && e.OverallPercentComplete == 50);
				// The last Extracting status has to reach 100 overall, which is the end of the
				// second half of the range.
				Assert.Equal (100, statuses.Last (e => e.Status == "Extracting").OverallPercentComplete);
				Assert.Equal ("Install complete", statuses.Last ().Status);

				server.Add ("pm-shell", "2.0");
				// Version 2.0 is published before the check, so the check finds a newer version
				// than the installed 1.0. UpdatesChanged should then fire exactly once.
				Assert.True (manager.CheckForUpdate ("pm-shell", "2.0"));
				Assert.True (Looper.MainLooper.WaitForIdle (5000));
				Assert.Equal (1, updatesChanged);
				Assert.True (manager.HasUpdate ("pm-shell", new SemanticVersion ("1.0")));

				Assert.True (manager.Update ("pm-shell"));
				Assert.True (Looper.MainLooper.WaitForIdle (5000));

				Assert.True (manager.IsInstalled ("pm-shell", new SemanticVersion ("2.0")));
				// The extracted a.txt holds the 2.0 text, so the files on disk were replaced as
				// well as the recorded version.
				Assert.Equal ("pm-shell 2.0", TestServer.Installed ("pm-shell", "contents/a.txt"));
				Assert.False (manager.HasUpdate ("pm-shell"));
				Assert.Equal (0, manager.UpdatesAvailable);
				Assert.Equal (2, packagesChanged);
				Assert.Equal ("Update complete", statuses.Last ().Status);
				// Uninstalling here leaves the shared package folder without pm-shell for the next
				// test in the collection.
				manager.Uninstall ("pm-shell");
			}
		}

		[Fact]
		public void UninstallsAndResets ()
		{
			using (var server = new TestServer ())
			using (var manager = NewManager (server)) {
				server.Add ("pm-one", "1.0");
				server.Add ("pm-two", "1.0");
				Assert.True (manager.Install ("pm-one"));
				Assert.True (manager.Install ("pm-two"));

				manager.Uninstall ("pm-one");
				Assert.False (manager.IsInstalled ("pm-one"));
				Assert.True (manager.IsInstalled ("pm-two"));

				manager.Reset ();
				Assert.Empty (manager.Installed);
				// Reset has to clear the manager's installed list and also remove every package
				// directory under the default folder.
				Assert.Empty (Directory.GetDirectories (Packager.DefaultPackageFolder));
			}
		}

		[Fact]
		public void InstallsThePartsOfAMultiPartPackageIntoItsMainPackage ()
		{
			using (var server = new TestServer ())
			using (var manager = NewManager (server)) {
				// The content XML lists mp-menu as an async dependency with clientDownload set to
				// true, which makes mp-v2 a multi-part package once installed.
				server.Add ("mp-v2", "1.0", "<content><asyncDependencies><asyncDependency id=\"mp-menu\" clientDownload=\"true\" /></asyncDependencies></content>");
				server.Add ("mp-menu", "1.0", file: "menu.txt", text: "the menu");
				// Not installed yet, its content file can't be read; the next call reads it again.
				Assert.False (manager.IsMultiPartPackage ("mp-v2"));
				Assert.True (manager.Install ("mp-v2"));

				Assert.True (manager.IsMultiPartPackage ("mp-v2"));
				Assert.Equal ("mp-menu", manager.GetIDForType ("mp-v2", PackageManager.PackageType.Menu));
				// Installing the main package does not install its parts, so the menu part stays
				// absent until it is asked for.
				Assert.False (manager.IsPackageTypeInstalled ("mp-v2", PackageManager.PackageType.Menu));

				Assert.True (manager.InstallMultiPartPackage ("mp-v2", PackageManager.PackageType.Menu));

				Assert.True (manager.IsPackageTypeInstalled ("mp-v2", PackageManager.PackageType.Menu));
				// The part's file lands inside mp-v2's contents folder, not in a folder of its
				// own.
				Assert.Equal ("the menu", TestServer.Installed ("mp-v2", "contents/menu.txt"));
				Assert.True (manager.AsyncDependencyInfo.Single ().bClientDownload);
				manager.Reset ();
			}
		}

		[Fact]
		public void PreInstallsFromLocalFilesAndMergesAPartIntoItsBase ()
		{
			using (var server = new TestServer ())
			using (var manager = NewManager (server)) {
				string files = TestServer.NewFolder ();
				string shell = server.Add ("pre-v2", "1.0", outputFolder: files);
				string part = server.Add ("pre-html", "1.0", file: "page.html", text: "<p/>", outputFolder: files);

				// With false, the shell is installed as its own package. With true on the next
				// call, the part is merged into pre-v2, so page.html appears there and no pre-html
				// contents folder is created.
				manager.PreInstallUpdateOptional ("pre-v2", "pre-v2", "1.0", shell, false);
				manager.PreInstallUpdateOptional ("pre-v2", "pre-html", "1.0", part, true);

				Assert.True (manager.IsInstalled ("pre-v2", new SemanticVersion ("1.0")));
				Assert.Equal ("pre-v2 1.0", TestServer.Installed ("pre-v2", "contents/a.txt"));
				Assert.Equal ("<p/>", TestServer.Installed ("pre-v2", "contents/page.html"));
				Assert.False (Directory.Exists (Path.Combine (Packager.DefaultPackageFolder, "pre-html", "contents")));
				manager.Reset ();
			}
		}

		[Fact]
		public void APackageThatIsNotThereFailsToInstall ()
		{
			using (var server = new TestServer ())
			using (var manager = NewManager (server)) {
				var statuses = new List<string> ();
				manager.StatusChange += (s, e) => statuses.Add (e.Status);

				// No server entry was added for pm-missing, so Install returns false.
				Assert.False (manager.Install ("pm-missing"));

				Assert.Equal ("Install failed", statuses.Last ());
				Assert.Contains (manager.CurrentMessageLog, m => m.Contains ("was not found on the server"));
				// After the failure, the manager's state has returned to Idle.
				Assert.Equal (PackagerState.Idle, manager.State);
			}
		}
	}
}
