/*
 * Drives assets through AssetManager against a fresh folder for each test and a page provider that
 * the tests control, and checks each content handler by the result it reports. NewAsset builds an
 * asset from a content type, a reference and verb types. Run hands one of its verbs to a new
 * AssetManager and expects exactly one reported result. TestProvider serves whatever TestPage a
 * test puts in CurrentPage, so tests that cut, print or resolve from the page set it before
 * running. Tests that swap the display view type or remove the device's mail action put them back
 * in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;
using Android.Runtime;
using Cymetra;
using Cymetra.Assets;
using Cymetra.Assets.ContentHandlers;
using Cymetra.Interfaces;
using Cymetra.UI;
using Xunit;
using static Folio.Tests.TestFiles;
using Image = Cymetra.UI.Image;
using Path = System.IO.Path;
using Rectangle = Cymetra.UI.Rectangle;
using Size = Cymetra.UI.Size;

namespace Folio.Tests
{
	/// <summary>
	/// A page whose fields each test fills in for its case. ViewPortScale starts at 1; the region
	/// test sets it to 2.
	/// </summary>
	class TestPage : IAssetPage
	{
		public string Id { get; set; }
		public string ContentPath { get; set; }
		public string ContentFile { get; set; }
		public PageContentType ContentType { get; set; }
		public Size ContentSize { get; set; }
		public float ViewPortScale { get; set; } = 1f;
	}

	/// <summary>
	/// Its Element is a fixed string, which the popup test expects to get back as the popup's
	/// element. JumpToPage only records the id, so the jump test can read it.
	/// </summary>
	class TestProvider : IAssetPageProvider
	{
		public object Element { get; } = "page-view";
		public IAssetPage CurrentPage { get; set; } = new TestPage ();
		public string JumpedTo;
		public void JumpToPage (string pageId) { JumpedTo = pageId; }
	}

	/// <summary>
	/// An empty activity type, registered as the display view so the open test can check that the
	/// popup and the current activity are of this type.
	/// </summary>
	class PopupView : Android.App.Activity
	{
	}

	/// <summary>
	/// Succeeds at once with a message built from the verb's type and reference, so the hook test
	/// can see which verb reached it. For example, an open verb on an asset whose content ref is x
	/// gives 'echo open x'.
	/// </summary>
	class EchoHandler : AssetContentHandler
	{
		public override void Run (IAssetPageProvider provider, Asset asset, AssetVerb verb, Action<AssetResult> completed)
		{
			completed (AssetResult.FromSuccess ("echo " + verb.Type + " " + verb.Reference));
		}
	}

	/// <summary>
	/// Assets and their verbs, routed by AssetManager to the content handlers.
	/// </summary>
	[Collection ("Device")]
	public class AssetsTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own folder; the
		/// constructor adds the contents subfolder that references point into.
		/// </summary>
		readonly string _dir = TestServer.NewFolder ();
		/// <summary>
		/// Shared by every Run call in one test; tests replace its CurrentPage before running verbs
		/// that read the page.
		/// </summary>
		readonly TestProvider _provider = new TestProvider ();

		public AssetsTests ()
		{
			Directory.CreateDirectory (Path.Combine (_dir, "contents"));
		}

		/// <summary>
		/// The id is 'a-' plus the type, so an empty type gives 'a-', as the failure messages show.
		/// Verbs are added in argument order, so Verbs[i] is the i-th verb type given.
		/// </summary>
		Asset NewAsset (string type, string reference, params string[] verbTypes)
		{
			var asset = new Asset ("a-" + type) { Path = _dir, Title = "An asset" };
			asset.Content.Type = type;
			asset.Content.Elements ["ref"] = reference;
			foreach (var verbType in verbTypes)
				asset.Content.Verbs.Add (new AssetVerb (asset) { Type = verbType });
			return asset;
		}

		/// <summary>
		/// Runs the asset's verb of that type and returns the one result it reports.
		/// </summary>
		AssetResult Run (Asset asset, string verbType)
		{
			// results.Add collects every report. Assert.Single fails if the handler reported none
			// or more than one, and First throws if the asset has no verb of that type.
			var results = new List<AssetResult> ();
			new AssetManager ().HandleAssetVerb (_provider, asset, asset.Content.Verbs.First (v => v.Type == verbType), results.Add);
			return Assert.Single (results);
		}

		/// <summary>
		/// A 40 by 20 page picture, its left half red and its right half white.
		/// </summary>
		string MakePageImage ()
		{
			// Renders a PDF made in the test folder to contents/page.png, the path that image
			// assets here reference, and returns the PNG's path.
			return MakePagePng (MakePdf (Path.Combine (_dir, "page.pdf")), Path.Combine (_dir, "contents", "page.png"));
		}

		/// <summary>
		/// Takes a snapshot of the folder's files, runs the action and returns the one file that
		/// was added; it fails if the action wrote none or several. The folder is created first so
		/// that the snapshot also works for a folder that did not yet exist.
		/// </summary>
		static string NewFileIn (string folder, Action action)
		{
			Directory.CreateDirectory (folder);
			var before = Directory.GetFiles (folder);
			action ();
			return Assert.Single (Directory.GetFiles (folder).Except (before));
		}

		[Fact]
		public void OpenShowsTheResolvedFileInASizedPopup ()
		{
			File.WriteAllText (Path.Combine (_dir, "contents", "info.html"), "<p>info</p>");
			// A backslash reference still resolves to the file under contents, as the config param
			// shows.
			var asset = NewAsset ("website", "\\contents\\info.html", "open");
			var verb = asset.Content.Verbs [0];
			verb.Elements ["display"] = "popup";
			verb.Elements ["size"] = "400,300";

			// With PopupView registered the popup shows in that activity. The finally block
			// registers null again so that later tests do not inherit it.
			AssetManager.RegisterDisplayViewType (typeof (PopupView));
			try {
				Assert.True (Run (asset, "open").Success);
				// The popup is shown through the main looper, so Popup.Current is read only after
				// the looper goes idle.
				Assert.True (Looper.MainLooper.WaitForIdle (5000));

				var popup = Popup.Current;
				Assert.Equal (typeof (PopupView), popup.ContentType);
				Assert.Equal ("page-view", popup.Element);
				Assert.Equal (PopupStyle.Sized, popup.Style);
				// 44 more for the tools bar, which shows unless hidden.
				Assert.Equal (new Size (400, 344), popup.Size);
				// The resolved file reaches the popup as an absolute file URI.
				Assert.Equal (new Uri (Path.Combine (_dir, "contents", "info.html")).AbsoluteUri, popup.Params ["config"]);
				Assert.Equal ("website", popup.Params ["type"]);
				Assert.Equal ("true", popup.Params ["tools"]);
				Assert.IsType<PopupView> (AppRuntime.CurrentActivity);
			} finally {
				AssetManager.RegisterDisplayViewType (null);
				// Finishing the activity is posted to the UI thread and waited on, so the popup's
				// activity is gone before the next test.
				new Handler (Looper.MainLooper).Post (() => AppRuntime.CurrentActivity?.Finish ());
				Looper.MainLooper.WaitForIdle (5000);
			}
		}

		[Fact]
		public void AudioTapsPlayPauseAndResumeOneSharedPlayer ()
		{
			File.WriteAllBytes (Path.Combine (_dir, "contents", "tune.mp3"), new byte[] { 0xFF, 0xFB, 0x90, 0x00 });
			var asset = NewAsset ("audio", "contents/tune.mp3", "open");
			// The handler works one shared player, so this new AudioPlayer sees its state: the
			// first open plays, the second pauses but stays loaded, and the third resumes.
			var player = new AudioPlayer ();
			try {
				Assert.Equal ("Audio is playing.", Run (asset, "open").Message);
				Assert.True (player.IsPlaying);
				Assert.Equal ("Audio was paused.", Run (asset, "open").Message);
				Assert.True (player.IsLoaded);
				Assert.False (player.IsPlaying);
				Assert.True (Run (asset, "open").Success);
				Assert.True (player.IsPlaying);

				player.Stop ();
				Assert.False (player.IsLoaded);
				// A file that cannot be opened throws and leaves nothing loaded.
				Assert.Throws<Java.IO.IOException> (() => player.Play (Path.Combine (_dir, "none.mp3")));
				Assert.False (player.IsLoaded);
			} finally {
				// Stops again so that no later test starts with audio loaded.
				player.Stop ();
			}
		}

		[Fact]
		public void PageJumpGoesToTheVerbsPage ()
		{
			var asset = NewAsset ("page", "p7", "open");
			// With display set to jump, the page handler calls JumpToPage with the reference
			// instead of showing anything.
			asset.Content.Verbs [0].Elements ["display"] = "jump";
			Assert.True (Run (asset, "open").Success);
			Assert.Equal ("p7", _provider.JumpedTo);
		}

		[Fact]
		public void RegionIsCutFromThePageAndSavedToPictures ()
		{
			// A 20 by 10 page at viewport scale 2 is 40 by 20 content units, the size of the page
			// picture.
			_provider.CurrentPage = new TestPage { ContentFile = MakePageImage (), ContentType = PageContentType.Image, ContentSize = new Size (20, 10), ViewPortScale = 2 };
			var asset = NewAsset ("region", "", "save");
			// In page units; the viewport scale doubles it to content units, and the picture is as
			// wide as the content.
			asset.Content.Frame = new Rectangle (0, 0, 5, 5);

			AssetResult result = null;
			// The saved picture is the one new file in the device's Pictures folder.
			string saved = NewFileIn (Path.Combine (TestSetup.DataDir, "external", "Pictures"), () => result = Run (asset, "save"));
			Assert.Equal ("Your image was saved to your pictures", result.Message);
			using (var image = Image.FromFile (saved)) {
				Assert.Equal (new Size (5, 5), image.Size);
				// Pixel 2,2 lies in the red left half of the page.
				Assert.True (IsReddish (PixelAt (image, 2, 2)));
			}
		}

		[Fact]
		public void WholePageIsSentToThePrinter ()
		{
			// The same 40 by 20 picture is used as the page content, with the PDF content type.
			_provider.CurrentPage = new TestPage { ContentFile = MakePageImage (), ContentType = PageContentType.Pdf, ContentSize = new Size (40, 20) };
			var asset = NewAsset ("page", "", "print");

			AssetResult result = null;
			// The printed output is the one new file in the print folder.
			string printed = NewFileIn (Path.Combine (TestSetup.DataDir, "print"), () => result = Run (asset, "print"));
			Assert.Equal ("Your image was sent to the printer", result.Message);
			using (var image = Image.FromFile (printed)) {
				Assert.Equal (new Size (40, 20), image.Size);
				// 5,5 is in the red left half and 35,5 in the white right half, so the whole width
				// of the page was printed.
				Assert.Equal (Red, PixelAt (image, 5, 5));
				Assert.Equal (White, PixelAt (image, 35, 5));
			}
		}

		[Fact]
		public void EmailNeedsAMailAppOnTheDevice ()
		{
			// Start creates the app only on the first call in the process; later calls only make
			// it the Application again.
			Cymetra.App.Current = FolioApp.Start ();
			MakePageImage ();
			var asset = NewAsset ("image", "contents/page.png", "email");
			// Without the send-to action the device has no mail app. The finally block adds it
			// back whatever Run does.
			Android.Content.PM.PackageManager.OtherAppActions.Remove (Android.Content.Intent.ActionSendto);
			AssetResult result;
			try {
				result = Run (asset, "email");
			} finally {
				Android.Content.PM.PackageManager.OtherAppActions.Add (Android.Content.Intent.ActionSendto);
			}
			Assert.False (result.Success);
			Assert.Equal ("You cannot send email from this device", result.Message);
		}

		[Fact]
		public void RegisteredHookHandlesItsOwnType ()
		{
			// The hook returns a handler only for test-echo; the null it returns for other types
			// is what makes IsHandledType false.
			AssetManager.RegisterHook (type => type == "test-echo" ? new EchoHandler () : null);
			Assert.True (AssetManager.IsHandledType ("test-echo"));
			Assert.False (AssetManager.IsHandledType ("test-nothing"));
			// The asset type Test-Echo still reaches the hook, which compares against lower case,
			// so its handler runs.
			Assert.Equal ("echo open x", Run (NewAsset ("Test-Echo", "x", "open"), "open").Message);
		}

		[Fact]
		public void TapMenusOfferTheVerbsAndASingleVerbRunsAtOnce ()
		{
			// The app's own popup menu (its IUIFactory), shown on the device.
			FolioApp.Start ();
			// Screen gives the text shown on the device, and Execute returns null when a command
			// worked.
			var device = new AndroidHost.Device (typeof (folio_android.MyApp).Assembly);
			var manager = new AssetManager ();
			var results = new List<AssetClickResult> ();
			var asset = NewAsset ("image", "contents/page.png", "open", "email");

			// With two verbs a menu opens; Email is listed as item 1, and pressing it reports verb
			// 1.
			TestSetup.OnUi (() => manager.HandleAssetClick (new Button (), asset, PopoverArrowDirection.Up, results.Add));
			Assert.Contains ("[1] Email", device.Screen ());
			Assert.Null (device.Execute ("press Email"));
			Assert.Same (asset.Content.Verbs [1], results.Single ().Verb);

			// A new menu dismisses the one still shown; cancelling it without a choice gives no verb.
			TestSetup.OnUi (() => manager.HandleAssetClick (new object (), asset, new Rectangle (0, 0, 10, 10), PopoverArrowDirection.Any, results.Add));
			TestSetup.OnUi (() => manager.HandleAssetClick (new Button (), asset, PopoverArrowDirection.Up, results.Add));
			Assert.Single (AppRuntime.Dialogs);
			// Back cancels the menu, which is reported with a null verb.
			Assert.Null (device.Execute ("back"));
			Assert.Null (results.Last ().Verb);

			var single = NewAsset ("audio", "contents/tune.mp3", "open");
			// With one verb no dialog opens, and the result carries that verb at once.
			TestSetup.OnUi (() => manager.HandleAssetClick (new Button (), single, PopoverArrowDirection.Up, results.Add));
			Assert.Empty (AppRuntime.Dialogs);
			Assert.Same (single.Content.Verbs [0], results.Last ().Verb);

			// See-also menus list the see-also verbs of several assets.
			var other = NewAsset ("page", "p2", "open");
			other.Content.Verbs [0].SeeAlsoTitle = "Also on page 2";
			// The menu lists each verb by its SeeAlsoTitle, and the result names the asset that
			// the chosen verb belongs to.
			TestSetup.OnUi (() => manager.HandleAssetSeeAlsoClick (new object (), new[] { single, other }, Rectangle.Empty, PopoverArrowDirection.Any, results.Add));
			Assert.Null (device.Execute ("press Also on page 2"));
			Assert.Same (other, results.Last ().Asset);
		}

		[Fact]
		public void ToStringWritesAssetMarkupWithNewIdAndPaths ()
		{
			var asset = NewAsset ("video", "/contents/clip.mp4", "open");
			asset.Image = "pkg/contents/icon.png";
			asset.Frame = new Rectangle (10, 20, 30, 40);
			asset.ImageFrame = new Rectangle (0, 0, 5, 5);
			// The angle brackets must come back as text, so the writer escapes them.
			asset.Content.Verbs [0].Elements ["title"] = "Play <now>";

			// The new id replaces the asset's own id. The image and the references keep only their
			// file name under the new root: pkg/contents/icon.png becomes out/icon.png, and
			// /contents/clip.mp4 becomes out/clip.mp4.
			var xml = XElement.Parse (asset.ToString ("b2", "out"));
			Assert.Equal ("b2", (string) xml.Attribute ("id"));
			// The frame is compared by parsing it back rather than by its text.
			Assert.Equal (asset.Frame, Parsing.TryParseFrame (xml.Element ("render").Element ("frame").Value));
			Assert.Equal ("out/icon.png", xml.Element ("render").Element ("image").Value);
			Assert.Equal ("0,0,5,5", (string) xml.Element ("render").Element ("image").Attribute ("frame"));
			var content = xml.Element ("content");
			Assert.Equal ("video", (string) content.Attribute ("type"));
			Assert.Equal ("out/clip.mp4", content.Element ("ref").Value);
			var verb = content.Element ("verbs").Element ("verb");
			Assert.Equal ("open", (string) verb.Attribute ("type"));
			Assert.Equal ("Play <now>", verb.Element ("title").Value);

			// Without a new root the reference stays as it was.
			Assert.Equal ("/contents/clip.mp4", XElement.Parse (asset.ToString ()).Element ("content").Element ("ref").Value);
		}

		[Fact]
		public void ReferencesResolveToFilesBesideThePageFirstThenBesideTheAsset ()
		{
			string pageDir = Path.Combine (_dir, "page");
			Directory.CreateDirectory (Path.Combine (pageDir, "contents"));
			File.WriteAllText (Path.Combine (_dir, "contents", "a.mp4"), "a");
			File.WriteAllText (Path.Combine (_dir, "contents", "b.mp4"), "b");
			// The page folder has its own b.mp4. Verb 1 resolves beside the asset until the page
			// is made current, then beside the page.
			File.WriteAllText (Path.Combine (pageDir, "contents", "b.mp4"), "page b");

			var asset = NewAsset ("video", "\\contents\\a.mp4", "open", "email", "save");
			asset.Image = "icon.png";
			asset.Content.Verbs [1].Elements ["ref"] = "/contents/b.mp4";
			asset.Content.Verbs [2].Elements ["ref"] = "contents/none.mp4";

			// Backslashes become slashes and the leading separator is dropped before the reference
			// is joined to the asset's Path, so \contents\a.mp4 gives _dir/contents/a.mp4.
			Assert.Equal (Path.Combine (_dir, "contents/a.mp4"), asset.ResolveVerbReferenceAsFile (asset.Content.Verbs [0]));
			Assert.Equal (Path.Combine (_dir, "contents/b.mp4"), asset.ResolveVerbReferenceAsFile (asset.Content.Verbs [1]));
			// A reference to a file that does not exist resolves to the empty string.
			Assert.Equal ("", asset.ResolveVerbReferenceAsFile (asset.Content.Verbs [2]));
			_provider.CurrentPage = new TestPage { ContentPath = pageDir };
			// The handler tries the current page's ContentPath before the asset's Path.
			Assert.Equal (Path.Combine (pageDir, "contents/b.mp4"), new AssetContentHandler ().ResolveReferenceAsFile (_provider, asset, asset.Content.Verbs [1]));

			asset.Content.Verbs.Add (new AssetVerb (asset) { Type = "print" });
			// The added print verb has no ref of its own and falls back to a.mp4, which is listed
			// once; the save verb's missing file is left out. The image is listed as written,
			// after the references.
			Assert.Equal (new[] { Path.Combine (_dir, "contents/a.mp4"), Path.Combine (_dir, "contents/b.mp4"), "icon.png" }, asset.GetFileReferences ());
		}

		[Fact]
		public void MacrosExpandContentElementsOnly ()
		{
			var asset = NewAsset ("video", "clip.mp4");
			// Spaces inside braces are dropped, and page macros stay as written. { . } becomes {},
			// a path one level too deep gives ##ERR.INVALID##, and a content element that does not
			// exist gives nothing, which leaves the space before the period.
			Assert.Equal ("clip.mp4 {page.x} {} ##ERR.INVALID## .", asset.ParseAssetString ("{ content.ref } { page.x } { . } {content.ref.x} {content.none}."));
		}

		[Fact]
		public void FailuresAreReportedThroughTheResult ()
		{
			// An empty type is named 'unknown' in the message, while the id stays 'a-'.
			Assert.Equal ("Unhandled action 'open' for type 'unknown' for asset id 'a-'", Run (NewAsset ("", "x", "open"), "open").Message);
			Assert.Equal ("Unhandled action 'save' for type 'html' for asset id 'a-html'", Run (NewAsset ("html", "x", "save"), "save").Message);

			_provider.CurrentPage = new TestPage { ContentType = PageContentType.Html };
			var region = NewAsset ("region", "", "open");
			region.Content.Frame = new Rectangle (0, 0, 5, 5);
			// A region on an HTML page has no data to cut.
			Assert.Equal ("Selected region contains no data, ignoring request", Run (region, "open").Message);

			// A reference that resolves to no file leaves nothing to save or print.
			var missing = NewAsset ("image", "contents/none.png", "save", "print");
			Assert.Equal ("There is no image to save", Run (missing, "save").Message);
			Assert.Equal ("There is nothing to print", Run (missing, "print").Message);

			bool called = false;
			// A null verb is ignored without calling completed, so nothing is reported.
			new AssetManager ().HandleAssetVerb (_provider, missing, null, r => called = true);
			Assert.False (called);
		}
	}
}
