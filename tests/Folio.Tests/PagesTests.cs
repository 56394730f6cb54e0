/*
 * Drives the app on the device through AppProcess by sending text commands and waiting for screen
 * text that contains a given string, with the sample package on a TestServer. SampleApp puts the
 * sample on the server, points the app at the server, starts it and waits for the home list. Do,
 * Tap and OpenIssue are built on Send and WaitFor. Each test starts its own SampleApp and disposes
 * it, stopping the app before the server. The last test calls
 * ModuleItemRepository.SupportsProcessing directly, without the app.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Repositories;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// The page viewer, its hotspots, asset popups, e-mail, links and section buttons, through the
	/// app on the device over the sample shell package.
	/// </summary>
	[Collection ("Device")]
	public class PagesTests
	{
		/// <summary>
		/// The app started on the sample, on its home screen.
		/// </summary>
		sealed class SampleApp : IDisposable
		{
			/// <summary>
			/// Field initializers run before the constructor, so the server is running before the
			/// sample is packed into it.
			/// </summary>
			public readonly TestServer Server = new TestServer ();
			public readonly AppProcess App = new AppProcess ();
			public readonly string Home;

			public SampleApp ()
			{
				// The sample is on the server before the app is pointed at the server and started.
				Server.Server.PackFolder (StartTests.Sample);
				App.SetServer (Server.Url);
				App.Start ();
				// Home keeps the first home screen's text, which a test later checks for the Help
				// section.
				Home = App.WaitFor ("ListView #home_sections");
			}

			public string Do (string action, string waitFor)
			{
				App.Send (action);
				// WaitFor returns screen text containing waitFor, so Do gives the screen as it is
				// after the action.
				return App.WaitFor (waitFor);
			}

			// Taps the button of that text on the screen.
			public string Tap (string screen, string text, string waitFor)
			{
				// Matches the screen's Button #id "text" form. The text is escaped so that its
				// punctuation matches literally, and the id is taken as the run of non-space
				// characters. On a miss, the assert message carries the whole screen.
				var button = Regex.Match (screen, "Button #(\\S+) \"" + Regex.Escape (text) + "\"");
				Assert.True (button.Success, text + " in:\n" + screen);
				return Do ("tap " + button.Groups [1].Value, waitFor);
			}

			// The first page of the sample's issue.
			public string OpenIssue ()
			{
				// In the sample, home section 6 is Issues, and its first item opens page 1 of 2.
				Do ("tapitem home_sections 6", "== Issues ==");
				return Do ("tapitem module_items 0", "Page 1 of 2");
			}

			public void Dispose ()
			{
				// The app is stopped before the server it reads from.
				App.Dispose ();
				Server.Dispose ();
			}
		}

		[Fact]
		public void AHotspotJumpsToItsPageAndNextAndPreviousStepThroughThePages ()
		{
			using (var sample = new SampleApp ()) {
				string first = sample.OpenIssue ();
				string second = sample.Tap (first, "To page 2", "Page 2 of 2");
				// Previous, pressed from page 2, returns to page 1.
				string back = sample.Do ("tap page_previous", "Page 1 of 2");

				// Previous is disabled on the first page and Next on the last.
				Assert.Contains ("Button #page_previous \"Previous\" (disabled)", first);
				Assert.Contains ("Button #page_next \"Next\" (disabled)", second);
				Assert.Contains ("\"To page 1\"", second);
				Assert.Contains ("\"Corner\"", back);
				Assert.Contains ("\"Clip\"", back);
			}
		}

		[Fact]
		public void ARegionHotspotSavesThePartOfThePageUnderIt ()
		{
			using (var sample = new SampleApp ()) {
				sample.Tap (sample.OpenIssue (), "Corner", "[2] Email");
				// The Corner hotspot opens a chooser whose items include Save and Email. Save
				// reports its result in a toast.
				string saved = sample.Do ("press Save", "toast:");

				Assert.Contains ("toast: Your image was saved to your pictures", saved);
				var picture = Assert.Single (Directory.GetFiles (Path.Combine (sample.App.DataDir, "external", "Pictures")));
				// Only the region under the hotspot is saved, not the whole page, so the picture
				// is 1 pixel wide.
				Assert.Equal (1, Cymetra.UI.Image.FromFile (picture).Size.Width);
			}
		}

		[Fact]
		public void AnEmailVerbStartsTheSendIntentWithThePageRegionAsAFile ()
		{
			using (var sample = new SampleApp ()) {
				sample.Tap (sample.OpenIssue (), "Corner", "[2] Email");
				string sent = sample.Do ("press Email", "intent:");

				Assert.Contains ("intent: Intent { act=android.intent.action.SEND_MULTIPLE typ=text/html (has extras) }", sent);
				Assert.Contains ("toast: Yor email was sent", sent);
				Assert.True (File.Exists (Path.Combine (sample.App.DataDir, "cache", "email", "image.png")));
			}
		}

		[Fact]
		public void ADocumentsPdfPagesAreProcessedOnInstallAndShownInTheViewer ()
		{
			using (var sample = new SampleApp ()) {
				sample.Do ("tapitem home_sections 5", "== Documents ==");
				string page = sample.Do ("tapitem module_items 0", "Page 1 of 1");

				Assert.Contains ("ImageView #page_image", page);
				// Processing on install renders the PDF's pages as images under a .pdfr folder in
				// the installed package's contents.
				Assert.True (File.Exists (Path.Combine (sample.App.PackagesFolder, "folio-v2", "contents", "brochure.pdfr", "brochure.pdf1.jpg")));
			}
		}

		[Fact]
		public void ASectionsCommandButtonShowsOnItsModulesAndOpensItsDocumentInThePopup ()
		{
			using (var sample = new SampleApp ()) {
				string module = sample.Do ("tapitem home_sections 1", "== Welcome ==");
				string popup = sample.Tap (module, "Brochure", "#display_pages");

				Assert.Contains ("\"Go to\"", module);
				Assert.Contains ("TextView #display_title \"Brochure\"", popup);
				Assert.Matches ("TextView #display_address \"file://.*/contents/brochure.pdf\"", popup);
				// The indentation shows an ImageView as the first child of the pages layout.
				Assert.Contains ("LinearLayout #display_pages\n  ImageView\n", popup);
				// The help section follows the shell's sections.
				Assert.Contains ("[11] Help", sample.Home);
			}
		}

		[Fact]
		public void ATappedLinkOpensTheBrowserAndAFolioLinkNavigatesInTheApp ()
		{
			using (var sample = new SampleApp ()) {
				sample.Do ("tapitem home_sections 2", "== Links ==");
				string web = sample.Do ("tapitem module_items 0", "intent:");
				string folio = sample.Do ("tapitem module_items 1", "== Gallery ==");

				// An external link leaves the app through a VIEW intent. A folio link opens the
				// Gallery module inside the app.
				Assert.Contains ("intent: Intent { act=android.intent.action.VIEW dat=https://www.example.com/ }", web);
				Assert.Contains ("[0] Photo", folio);
				// Opened by the link, the module shows its section's button as from the home screen.
				Assert.Contains ("\"Brochure\"", folio);
			}
		}

		[Fact]
		public void OnlyARepositoryThatOverridesProcessItemsSupportsProcessing ()
		{
			// DocumentRepository is expected to override ProcessItems and LinksRepository not to,
			// which is what SupportsProcessing reports from the type alone.
			Assert.True (ModuleItemRepository.SupportsProcessing (typeof (DocumentRepository)));
			Assert.False (ModuleItemRepository.SupportsProcessing (typeof (LinksRepository)));
		}
	}
}
