using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Presentations as a user makes them in the app on the device: a shown slide clipped into a
	/// presentation made on the edit screen, its screen with its custom slides and items, and
	/// sharing and sending it to the package server replacement.
	/// </summary>
	[Collection ("Device")]
	public class PresentationTests
	{
		/// <summary>
		/// Taps the command bar button of the screen by its text and waits for the text.
		/// </summary>
		static string TapButton (AppProcess app, string screen, string button, string waitFor)
		{
			app.Send ("tap " + Regex.Matches (screen, "Button #(\\S+) \"" + button + "\"").Last ().Groups [1].Value);
			return app.WaitFor (waitFor);
		}

		/// <summary>
		/// Starts the app on the sample (whose send and share server is the test server), clips its
		/// slide into a new presentation of that title in the second category, and opens it; gives
		/// its screen.
		/// </summary>
		static string ClipIntoANewPresentation (AppProcess app, TestServer server, string title)
		{
			server.Server.PackFolder (StartTests.SampleWith ("content.xml", "folio-api-key", TestServer.ApiKey));
			app.SetServer (server.Url);
			app.Start ();
			app.WaitFor ("ListView #home_sections");
			app.Send ("tapitem home_sections 7");
			app.WaitFor ("[0] slide1.png");
			app.Send ("tapitem module_items 0");
			TapButton (app, app.WaitFor ("\"Clip\""), "Clip", "Choose a Presentation");
			app.Send ("press New");
			app.WaitFor ("presentation_edit_save");
			app.Send ("type presentation_edit_title " + title);
			app.Send ("tapitem presentation_edit_categories 1");
			app.Send ("tap presentation_edit_save");
			// The clip runs on a worker thread; its toast shows at the end of a step after it.
			string output = app.WaitFor ("== Slides ==");
			// Back from the form, the shown slide keeps its Clip button.
			Assert.Contains ("\"Clip\"", output);
			while (!output.Contains ("toast: Slide has been clipped to '" + title + "'")) {
				app.Send ("tap no_such_view");
				output = app.WaitFor ("error:");
			}
			app.Send ("back");
			app.Send ("back");
			app.Send ("tapitem home_sections 9");
			app.WaitFor ("[0] " + title + " | 1 slides");
			app.Send ("tapitem module_items 0");
			return app.WaitFor ("\"Pin\"");
		}

		[Fact]
		public void AClippedSlideOpensInItsNewPresentationWhereACustomSlideIsInsertedOnItsPictureMovedDeletedEditedAndClippedOnward ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				string deck = ClipIntoANewPresentation (app, server, "Fair");
				string red = Path.Combine (app.DataDir, "red.png");
				TestFiles.NewImage (8, 6, unchecked ((int) 0xFFFF0000)).SaveAsPng (red);

				TapButton (app, deck, "Insert Slide", "slide_edit_save");
				app.Send ("type slide_edit_title Welcome");
				app.Send ("type slide_edit_background_image " + red);
				app.Send ("tap slide_edit_save");
				string inserted = app.WaitFor ("[1] Welcome");
				app.Send ("tap module_presentation");
				app.Send ("press Edit Items");
				app.Send ("press Welcome");
				app.Send ("press Move Up");
				string moved = app.WaitFor ("(2 rows)\n  [0] Welcome");
				app.Send ("press slide1.png");
				app.Send ("press Delete");
				string deleted = app.WaitFor ("(1 rows)");
				string slide = Directory.GetFiles (Path.Combine (app.DataDir, "Documents", "custom-slides"), "generated.jpg", SearchOption.AllDirectories).Single ();
				app.Send ("press Done");
				app.WaitFor ("== Fair ==");
				app.Send ("tapitem module_items 0");
				TapButton (app, app.WaitFor ("#module_item_title"), "Edit Slide", "slide_edit_save");
				app.Send ("type slide_edit_title Hello");
				app.Send ("tap slide_edit_save");
				string edited = app.WaitFor ("== Fair ==");
				TapButton (app, edited, "Clip", "Choose a Presentation");
				app.Send ("press New");
				app.WaitFor ("presentation_edit_save");
				app.Send ("type presentation_edit_title Other");
				app.Send ("tap presentation_edit_save");
				app.WaitFor ("== Fair ==");
				app.Send ("back");
				app.WaitFor ("(1 rows)");
				app.Send ("back");
				app.WaitFor ("== Presentations ==");
				app.Send ("tapitem module_items 1");
				string other = app.WaitFor ("== Other ==");
				app.Quit ();

				Assert.Contains ("== Fair ==", deck);
				Assert.Contains ("[0] slide1.png", deck);
				Assert.Contains ("[0] slide1.png\n  [1] Welcome", inserted);
				Assert.True (TestFiles.IsReddish (TestFiles.PixelAt (Cymetra.UI.Image.FromFile (slide), 512, 700)));
				Assert.Contains ("ListView #module_items (2 rows)\n  [0] Welcome\n  [1] slide1.png", moved);
				Assert.Contains ("ListView #module_items (1 rows)\n  [0] Welcome\n", deleted);
				Assert.Contains ("TextView #module_item_title \"Hello\"", edited);
				// The custom slide clipped into another presentation keeps its title.
				Assert.Contains ("(1 rows)\n  [0] Hello", other);
			}
		}

		[Fact]
		public void APresentationMadeOnTheEditScreenIsSharedAndSentButNotWithoutSlidesOrServer ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				string deck = ClipIntoANewPresentation (app, server, "Fair");
				TapButton (app, deck, "Share", "buttons:");
				app.Send ("press Yes");
				string shared = app.WaitFor ("toast:");
				TapButton (app, shared, "Send", "send_ok");
				app.Send ("type send_recipients ann@example.com");
				app.Send ("type send_subject Deck");
				app.Send ("tap send_ok");
				string sent = app.WaitFor ("toast:");
				app.Send ("tap module_presentation");
				app.Send ("press Edit Items");
				app.Send ("press slide1.png");
				app.Send ("press Delete");
				app.Send ("press Done");
				string empty = TapButton (app, app.WaitFor ("(0 rows)"), "Send", "buttons:");
				app.Send ("press OK");
				server.Dispose ();
				string offline = TapButton (app, app.WaitFor ("(0 rows)"), "Share", "buttons:");
				app.Quit ();

				Assert.Contains ("toast: Presentation 'Fair' was shared successfully", shared);
				Assert.Contains ("toast: Presentation 'Fair' was sent successfully", sent);
				string package = Path.Combine (server.Folder, "anonymous_fair.1.0.0.mpkg");
				using (var zip = ZipFile.OpenRead (package))
				using (var reader = new StreamReader (zip.Entries.Single (e => e.Name.EndsWith (".mspec")).Open ()))
					Assert.Contains ("<tags>presentation Sales</tags>", reader.ReadToEnd ());
				Assert.Equal (3, Directory.GetFiles (server.Folder, "*.mpkg").Length);
				Assert.Contains ("-- dialog: No Slides --", empty);
				Assert.Contains ("-- dialog: No Internet Connection --", offline);
			}
		}
	}
}
