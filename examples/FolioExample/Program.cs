/*
 * Boots the folio Android app on a Device, runs one area of the framework's API chosen by the
 * first argument, and prints what each call returns. Main checks the arguments, starts the device
 * and dispatches to a command. Calls that must run on the UI thread go through OnUi, which returns
 * only once the main looper is idle, so their effects can be read right after. Steps drive the
 * screen's forms by action strings, and Report prints any messages the device returns. s_device is
 * set in Main before any command runs, and Step and the screen dumps depend on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;
using AndroidHost;
using Cymetra.And.Packaging;
using Cymetra.Viewer;
using Cyvetix.Folio;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using Cyvetix.Folio.Repositories;
using Cyvetix.Folio.Stores;
using folio_android.Controllers;

namespace FolioExample
{
	/// <summary>
	/// Starts the app on the device stand-in, as stubs/AndroidHost does, then runs the framework's
	/// public calls that no screen makes, one group a command: sessions, basket, pdf &lt;file&gt;,
	/// unpack [&lt;package id&gt;], packages [install|uninstall &lt;package id&gt;], kiosk, search &lt;term&gt;.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Set once in Main; Step and every Screen call read it.
		/// </summary>
		static Device s_device;

		static void Main (string[] args)
		{
			// With no arguments, only the usage is printed, and the device is never started.
			if (args.Length == 0) {
				Console.WriteLine ("usage: FolioExample sessions | basket | pdf <file> | unpack [<package id>] | packages [install|uninstall <package id>] | kiosk | search <term>");
				return;
			}
			s_device = new Device (typeof (folio_android.MyApp).Assembly);
			Report (s_device.Start ());
			// Only the first line of the screen text is printed.
			Console.WriteLine ("started: {0}", s_device.Screen ().Split ('\n') [0]);

			switch (args [0]) {
			case "sessions":
				Sessions ();
				break;
			case "basket":
				Basket ();
				break;
			case "pdf":
				bool? imported = null;
				// The callback sets imported; while it stays null, the loop below polls every 100
				// ms, up to 600 times (about 60 seconds).
				OnUi (() => PdfImporter.Import (Path.GetFullPath (args [1]), ok => imported = ok));
				// The import runs on a worker while its progress shows.
				for (int i = 0; i < 600 && imported == null; i++)
					System.Threading.Thread.Sleep (100);
				// A null value here means the callback never ran within the wait.
				Console.WriteLine ("PdfImporter.Import: {0}", imported.HasValue ? imported.ToString () : "no answer");
				using (var presentations = new Presentations ())
					foreach (var p in presentations.GetAll ())
						Console.WriteLine ("  presentation {0} '{1}' ({2})", p.ID, p.Title, p.Category);
				break;
			case "unpack":
				Unpack (args.Length > 1 ? args [1] : null);
				break;
			case "packages":
				Packages (args.Skip (1).ToArray ());
				break;
			case "kiosk":
				// Turns kiosk mode on and then off, and reads back both the flag and whether the
				// summary tile is enabled after each change.
				foreach (bool on in new [] { true, false }) {
					OnUi (() => KioskManager.InKioskMode = on);
					Console.WriteLine ("KioskManager.InKioskMode = {0}: the user's summary tile {1}", KioskManager.InKioskMode, AndroidUserController.SummaryTileEnabled ? "shown" : "hidden");
				}
				break;
			case "search":
				Search (args [1]);
				break;
			default:
				Console.WriteLine ("unknown command '{0}'", args [0]);
				break;
			}
		}

		// A session typed in its form, shown, given a presentation, sent to the content's send server
		// (the package server replacement), ended and deleted.
		static void Sessions ()
		{
			// Stays 0 until tapping save runs the callback; the three steps fill the form that
			// AddNewSession opens.
			int sessionId = 0;
			OnUi (() => SessionManager.AddNewSession (0, (ok, id) => sessionId = id));
			Step ("type session_edit_title Tasting");
			Step ("type session_edit_emails ann@example.com");
			Step ("tap session_edit_save");
			Console.WriteLine ("SessionManager.AddNewSession: session {0}", sessionId);

			OnUi (() => {
				SessionManager.StartSession (sessionId);
				SessionManager.ShowSession ();
			});
			// The screen is printed so the session view shown by ShowSession can be seen.
			Console.WriteLine ("StartSession, ShowSession: active {0}, visible {1}\n{2}", SessionManager.IsSessionActive, SessionManager.IsSessionVisible, s_device.Screen ());

			// The presentation is stored first and its ID read afterwards, because
			// InsertPresentation takes only the id.
			var extra = new Presentation { Title = "Extra", Category = "General", Description = "" };
			using (var presentations = new Presentations ())
				presentations.Add (extra);
			bool inserted = false;
			OnUi (() => inserted = SessionManager.InsertPresentation (extra.ID));
			Console.WriteLine ("SessionManager.InsertPresentation: {0}", inserted);

			bool? sent = null;
			// SendSession opens a send form; the steps below fill it, and tapping send_ok lets the
			// callback set sent.
			OnUi (() => SessionManager.SendSession (ok => sent = ok));
			Console.WriteLine (s_device.Screen ());
			Step ("type send_recipients bo@example.com");
			Step ("type send_subject Our tasting");
			Step ("tap send_ok");
			Console.WriteLine ("SessionManager.SendSession: {0}", sent.HasValue ? sent.ToString () : "no answer");

			OnUi (SessionManager.EndSession);
			Console.WriteLine ("SessionManager.EndSession: active {0}", SessionManager.IsSessionActive);
			OnUi (() => SessionManager.DeleteSession (sessionId));
			// A null result from GetById shows that the deleted session is no longer stored.
			using (var sessions = new Sessions ())
				Console.WriteLine ("SessionManager.DeleteSession: stored {0}", sessions.GetById (sessionId) != null);
			// Removes the extra presentation so that repeated runs do not pile it up.
			using (var presentations = new Presentations ())
				presentations.Delete (extra);
		}

		static void Basket ()
		{
			var chair = new BasketItem { ProductId = "chair", ProductName = "Chair", ProductType = "furniture" };
			var table = new BasketItem { ProductId = "table", ProductName = "Table", ProductType = "furniture" };
			// The arguments are evaluated left to right, so ItemCount is read after all three
			// adds, and the third value shows what AddItem gives for a duplicate.
			Console.WriteLine ("BasketManager.AddItem chair: {0}, table: {1}, chair again: {2}; ItemCount {3}",
				BasketManager.AddItem (chair), BasketManager.AddItem (table), BasketManager.AddItem (chair), BasketManager.ItemCount);
			BasketManager.RemoveItem (table);
			Console.WriteLine ("BasketManager.RemoveItem table: ItemCount {0}", BasketManager.ItemCount);

			foreach (var customer in new [] {
				new Customer { FirstName = "Ann", LastName = "Lee" },
				new Customer { FirstName = "Bo", LastName = "Berg", EmailAddress = "bo@example.com", PhoneNumber = "555 0100", ProjectSize = "Large",
					ProjectDescription = "New dining room", Street1 = "1 Main St", City = "Springfield", State = "IL", Zip = "62701" } }) {
				// Only customers that pass Validate are submitted; for the others, GetError's text
				// is printed.
				if (customer.Validate ()) {
					BasketManager.SubmitCustomer (customer);
					Console.WriteLine ("BasketManager.SubmitCustomer {0}: customer {1}", customer.FirstName, customer.ID);
				} else {
					Console.WriteLine ("customer {0} not submitted: {1}", customer.FirstName, customer.GetError ());
				}
			}
			var repository = new CustomerRepository ();
			// Deletes every stored customer, including any from earlier runs, so the count printed
			// below reflects that.
			foreach (var customer in repository.GetAll ()) {
				Console.WriteLine ("CustomerRepository: customer {0} {1} {2}, deleted", customer.ID, customer.FirstName, customer.LastName);
				repository.Delete (customer);
			}
			BasketManager.RemoveItem (chair);
			Console.WriteLine ("CustomerRepository count {0}, ItemCount {1}", repository.GetCount (), BasketManager.ItemCount);
		}

		// A shared presentation's package (tagged "presentation") from the shell's server, installed
		// in a folder of its own and imported into the presentations; without an id, the shared ones.
		static void Unpack (string id)
		{
			string server = AppManager.Packages.PackageServerUrl;
			string folder = Path.Combine (Path.GetTempPath (), "folio-example-shared");
			using (var packager = new Packager (server, folder)) {
				// A null Tags value is treated as empty, so untagged packages are left out.
				var shared = packager.GetAvailablePackages (true).Where (p => (p.Tags ?? "").StartsWith ("presentation")).ToList ();
				if (id == null) {
					foreach (var p in shared)
						Console.WriteLine ("shared presentation: {0} {1} '{2}'", p.Id, p.Version, p.Description);
					return;
				}
				var package = shared.FirstOrDefault (p => p.Id == id);
				if (package == null) {
					Console.WriteLine ("no shared presentation: {0}", id);
					return;
				}
				// The package is installed and then unpacked into the same folder, from the same
				// server.
				Console.WriteLine ("installed: {0}", packager.InstallPackage (id, null, false));
				Console.WriteLine ("PresentationPackager.UnpackagePackage: {0}", PresentationPackager.UnpackagePackage (package, server, folder));
			}
			using (var presentations = new Presentations ())
				foreach (var p in presentations.GetAll ().Where (p => p.Imported))
					Console.WriteLine ("  imported presentation {0} '{1}' by {2}", p.ID, p.Title, p.Username);
		}

		static void Packages (string[] args)
		{
			// Trailing slashes are trimmed from the server URL, and "-v2" is removed from the
			// shell key.
			var packages = new MPackages (AppManager.Packages.PackageServerUrl.TrimEnd ('/'), AppManager.Config.ShellPackageKey.Replace ("-v2", ""), Cymetra.App.Current);
			var remote = packages.GetRemoteAllPackagesInfo ();
			foreach (var p in remote)
				Console.WriteLine ("MPackages remote: {0} {1} ({2} bytes)", p.ID, p.Version, p.PackageSize);
			if (args.Length == 2 && args [0] == "install")
				Console.WriteLine ("MPackages.InstallPackage {0}: {1}", args [1], packages.InstallPackage (remote.Single (p => p.ID == args [1])));
			if (args.Length == 2 && args [0] == "uninstall") {
				AppManager.Packages.Uninstall (args [1]);
				// Reports whether the id is still among the installed packages after Uninstall.
				Console.WriteLine ("PackageManager.Uninstall {0}: installed {1}", args [1], AppManager.Packages.Installed.Any (p => p.Id == args [1]));
			}
			foreach (var p in packages.GetLocalAllPackagesInfo ())
				Console.WriteLine ("MPackages local: {0} {1}", p.ID, p.Version);
			// None (null) once the shell is uninstalled.
			foreach (var d in packages.GetAsyncDependencies (AppManager.Config.ShellPackageKey) ?? new List<AsyncDependency> ())
				Console.WriteLine ("MPackages async dependency: {0} (client download {1})", d.ID, d.ClientDownload);
		}

		// The first issue of the installed content: processed (its pages and search index), searched,
		// and a bookmark on its first page kept and read back.
		static void Search (string term)
		{
			// Uses the first module of type "issues"; its items are parsed before the first one is
			// read as an Issue.
			var module = AppManager.Content.Shell.Modules.First (m => m.Type == "issues");
			module.ParseItems ();
			var issue = (Issue) module.Items.First ();
			// Process runs before the Indexer is asked whether the collection is indexed or is
			// searched.
			issue.Collection.Process ();
			Console.WriteLine ("Collection.Process {0}: indexed {1}", issue.Collection.Id, new Indexer (issue.Collection).IsIndexed);
			foreach (var node in new Indexer (issue.Collection).GetSearchResults (term))
				Console.WriteLine ("  found '{0}' on page {1}", node.Title, node.PageId);

			using (var bookmarks = new Bookmarks ())
				bookmarks.Add (new Bookmark { IssueId = issue.Collection.Id, PageNumber = 1, SectionTitle = "", Title = issue.Collection.Title });
			// A new Bookmarks instance reads back what the first one stored, keeping only this
			// issue's bookmarks.
			using (var bookmarks = new Bookmarks ())
				foreach (var bookmark in bookmarks.GetAll ().Where (b => b.IssueId == issue.Collection.Id))
					Console.WriteLine ("  bookmark {0}: '{1}' page {2}", bookmark.ID, bookmark.Title, bookmark.PageNumber);
		}

		// Runs the call on the UI thread and waits until the app is idle, as a step of the device does.
		static void OnUi (Action call)
		{
			new Handler (Looper.MainLooper).Post (call);
			// Waits at most 30000 ms.
			Looper.MainLooper.WaitForIdle (30000);
		}

		static void Step (string action)
		{
			Report (s_device.Execute (action));
		}

		static void Report (string messages)
		{
			// A null result means there is nothing to print.
			if (messages != null)
				Console.WriteLine (messages);
		}
	}
}
