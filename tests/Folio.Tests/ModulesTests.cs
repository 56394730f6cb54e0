/*
 * Drives the app's screens on the device through the Device helper. The helper renders the current
 * screen as text and runs commands such as tap, tapitem, type, press and back, returning null or a
 * toast text. The fixture starts the app once and installs Data/modules as the "modules-test"
 * package. Each test's constructor resets the runtime and starts the app again, and LoadModules
 * builds fresh modules from that package. Tests open views and dialog controllers on the UI thread
 * through TestSetup.OnUi and then assert on the screen text. CallerActivity starts the order list
 * for a result so that the result code can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidHost;
using Cymetra.And.Packaging;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;
using folio_android.Activities;
using folio_android.Controllers;
using folio_android.Modules;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// The app's module views, dialog controllers and order list on the device, over the modules of
	/// Data/modules/content.xml installed as a package folder.
	/// </summary>
	[Collection ("Device")]
	public class ModulesTests : IClassFixture<ModulesTests.AppFixture>
	{
		/// <summary>
		/// The folder below the default package folder where the fixture copies Data/modules and
		/// where LoadModules reads them.
		/// </summary>
		private const string PackageId = "modules-test";

		private readonly Device _device = new Device (typeof (folio_android.MyApp).Assembly);

		public ModulesTests ()
		{
			// xUnit builds a new instance for each test, so every test starts from a reset runtime
			// and a started app. The started app becomes the current app that the intents below
			// use.
			AppRuntime.Reset ();
			Cymetra.App.Current = FolioApp.Start ();
		}

		#region Module views

		/// <summary>
		/// Each row gives a module id, the list row of its first item, and a line that the item's
		/// view shows after a tap.
		/// </summary>
		[Theory]
		[InlineData ("news", "[0] news", "TextView #module_item_text \"Open every day from noon.\"")]
		[InlineData ("about", "[0] About us", "TextView #module_item_text \"About us\\nWe cook\\nwith care.\"")]
		[InlineData ("photos", "[0] Red door", "TextView #page_number \"Page 1 of 2\"")]
		[InlineData ("guides", "[0] Wine guide", "TextView #page_number \"Page 1 of 1\"")]
		[InlineData ("mags", "[0] Spring", "TextView #page_number \"Page 1 of 2\"")]
		[InlineData ("deck", "[0] img.png", "ImageView #module_item_image")]
		[InlineData ("tour", "[0] Dining room | Upstairs", "ImageView #module_item_image")]
		public void AModuleViewListsTheItemsAndATapShowsOne (string moduleId, string row, string shown)
		{
			var module = LoadModules ().Single (m => m.Id == moduleId);
			Assert.True (module.ParseItems ());
			Assert.NotEmpty (module.Items);

			Open (module);
			Assert.Contains (row, _device.Screen ());

			// Tapping row 0 replaces the item list with the item's own view.
			Assert.Null (_device.Execute ("tapitem module_items 0"));
			string screen = _device.Screen ();
			Assert.DoesNotContain ("module_items", screen);
			Assert.Contains (shown, screen);

			// One back returns to the list. A second back closes it and leaves no current
			// activity.
			Assert.Null (_device.Execute ("back"));
			Assert.Contains (row, _device.Screen ());
			Assert.Null (_device.Execute ("back"));
			Assert.Null (AppRuntime.CurrentActivity);
		}

		[Fact]
		public void ACommandBarPageVerbWorksOnThePageOnShowAndARegionNeedsAPageOnShow ()
		{
			// A page asset whose open verb jumps to the page with ref "1".
			var jump = new Cymetra.Assets.Asset ("test-jump");
			jump.Content.Type = "page";
			jump.Content.Verbs.Add (new Cymetra.Assets.AssetVerb (jump) { Type = "open", Elements = { ["display"] = "jump", ["ref"] = "1" } });
			// A region asset covering the whole frame, with a save verb.
			var region = new Cymetra.Assets.Asset ("test-region");
			region.Content.Type = "region";
			region.Content.Frame = new Cymetra.UI.Rectangle (0, 0, 1, 1);
			region.Content.Verbs.Add (new Cymetra.Assets.AssetVerb (region) { Type = "save" });
			AppManager.Content.Shell.Assets.Add (jump);
			AppManager.Content.Shell.Assets.Add (region);
			// Creates a command bar button for the asset and clicks it on the UI thread. It
			// returns the toasts raised, joined by line breaks.
			string Tap (Cymetra.Assets.Asset asset)
			{
				TestSetup.OnUi (() => CommandsHelper.CreateBarButton (new CommandButton { AssetId = asset.Id }).PerformClick ());
				return string.Join ("\n", AppRuntime.TakeToasts ());
			}

			var photos = LoadModules ().Single (m => m.Id == "photos");
			photos.ParseItems ();
			Open (photos);
			// On the module list no page is shown, so saving the region is refused.
			Assert.Equal ("Selected region contains no data, ignoring request", Tap (region));

			Assert.Null (_device.Execute ("tapitem module_items 0"));
			Tap (jump);
			// The ref "1" led to "Page 2 of 2", so the jump's page reference counts from zero.
			Assert.Contains ("Page 2 of 2", _device.Screen ());
			// With a page on show, the region save succeeds.
			Assert.Equal ("Your image was saved to your pictures", Tap (region));
			Assert.Null (_device.Execute ("back"));
			Assert.Null (_device.Execute ("back"));
		}

		[Fact]
		public void ThePresentationsModuleListsStoredPresentationsAndATapOpensOneWithItsSlidesAndCommands ()
		{
			var modules = LoadModules ();
			var deck = modules.Single (m => m.Id == "deck");
			deck.ParseItems ();
			// The deck module goes into the shell so that the clipped item resolves and counts as
			// one slide.
			AppManager.Content.Shell.Modules.Add (deck);

			var presentation = new Presentation { Title = "Deck " + Guid.NewGuid ().ToString ("N") };
			using (var store = new Presentations ())
				store.Add (presentation);
			Assert.True (AppManager.Presentations.ClipItemToPresentation (deck.Items [0], true, true, presentation.ID));

			var decks = modules.Single (m => m.Id == "decks");
			Open (decks);
			string screen = _device.Screen ();
			Assert.Contains ("== Decks ==", screen);
			// The row index is not known in advance, so it is read from the screen by matching the
			// title and the slide count.
			var row = Regex.Match (screen, @"\[(\d+)\] " + presentation.Title + @" \| 1 slides");
			Assert.True (row.Success);

			Assert.Null (_device.Execute ("tapitem module_items " + row.Groups [1].Value));
			screen = _device.Screen ();
			Assert.Contains ("== " + presentation.Title + " ==", screen);
			Assert.Contains ("[0] img.png", screen);
			// The presentation's commands appear in this order, with Edit Slide shown as disabled.
			Assert.Matches ("\"Insert Slide\"[^=]*\"Edit Slide\" \\(disabled\\)[^=]*\"Send\"[^=]*\"Pin\"", screen);
		}

		[Fact]
		public void TheFilterButtonOpensTheTagsAndATapFiltersTheItems ()
		{
			var photos = LoadModules ().Single (m => m.Id == "photos");
			photos.ParseItems ();
			Open (photos);
			// The shell's command bar is on the module's screen.
			string bar = _device.Screen ();
			Assert.Contains ("[1] Blue door", bar);
			Assert.Contains ("LinearLayout #command_bar", bar);
			// The Filters button's view id is read from the screen instead of being fixed.
			var filters = Regex.Match (bar, "Button #(\\S+) \"Filters\"");
			Assert.True (filters.Success);
			Assert.Null (_device.Execute ("tap " + filters.Groups [1].Value));
			string screen = _device.Screen ();
			Assert.Contains ("== Filters ==", screen);
			// The tag option starts checked, from the default filters set by LoadModules.
			Assert.Contains ("[0] [x] Colour: Red", screen);

			// Unchecking "Colour: Red" and going back leaves only the blue item, and the module
			// reports itself as filtered.
			Assert.Null (_device.Execute ("tapitem tags_options 0"));
			Assert.Contains ("[0] [ ] Colour: Red", _device.Screen ());
			Assert.Null (_device.Execute ("back"));

			screen = _device.Screen ();
			Assert.Contains ("[0] Blue door", screen);
			Assert.DoesNotContain ("Red door", screen);
			Assert.True (photos.IsFiltered);
		}

		[Fact]
		public void StartingAgainKeepsTheRegisteredModuleTypes ()
		{
			var gallery = AppManager.Modules.Find ("gallery");
			// Registering again keeps the definition object that was found before.
			ModuleDefinitions.RegisterAll ();
			Assert.Same (gallery, AppManager.Modules.Find ("gallery"));
			Assert.Equal ("Images", AppManager.Modules.FindNamePlural ("gallery"));
		}

		#endregion

		#region Dialog controllers

		[Fact]
		public void ANewSessionIsTypedInItsFormAndStoredWithAnIntroSlide ()
		{
			bool created = false;
			int sessionId = 0;
			// The callback receives whether a session was created and the new session's id.
			TestSetup.OnUi (() => SessionManager.AddNewSession (0, (ok, id) => {
				created = ok;
				sessionId = id;
			}));
			Assert.Contains ("== New Session ==", _device.Screen ());

			string title = "Kickoff " + Guid.NewGuid ().ToString ("N");
			Assert.Null (_device.Execute ("type session_edit_title " + title));
			Assert.Null (_device.Execute ("type session_edit_emails ann@example.com"));
			// Saving returns the toast text from Execute and closes the form.
			Assert.Equal ("toast: Session started", _device.Execute ("tap session_edit_save"));

			Assert.True (created);
			Assert.Null (AppRuntime.CurrentActivity);
			using (var sessions = new Sessions ())
				Assert.Equal ("ann@example.com", sessions.GetById (sessionId).Emails);

			Presentation intro;
			using (var presentations = new Presentations ())
				intro = presentations.GetBySession (sessionId).Single ();
			using (var items = new PresentationItems ()) {
				var slide = items.GetByPresentationId (intro.ID).Single ();
				var state = CustomSlideState.FromId (slide.ModuleItemId);
				Assert.Equal (title, state.Title);
				Assert.True (File.Exists (state.GeneratedImagePath));
				CustomSlideState.Delete (state.Id);
			}
		}

		[Fact]
		public void AStartedSessionShowsItsScreenUntilItEnds ()
		{
			var session = new Session { Title = "Tasting " + Guid.NewGuid ().ToString ("N"), Emails = "bo@example.com" };
			using (var sessions = new Sessions ())
				sessions.Add (session);
			using (var presentations = new Presentations ())
				presentations.Add (new Presentation { Title = "Intro", SessionID = session.ID, Type = PresentationSpecialType.SessionIntro });

			// Both calls run on the UI thread: the session is started first, then its screen is
			// shown.
			TestSetup.OnUi (() => {
				SessionManager.StartSession (session.ID);
				SessionManager.ShowSession ();
			});
			string screen = _device.Screen ();
			Assert.Contains ("TextView #session_name \"" + session.Title + "\"", screen);
			Assert.Contains ("[0] Intro", screen);
			Assert.Contains ("Button #session_favorite \"Favorite\" (disabled)", screen);
			Assert.True (SessionManager.IsSessionVisible);

			// Ending the session clears both the active and visible flags and closes the screen.
			Assert.Null (_device.Execute ("tap session_end"));
			Assert.False (SessionManager.IsSessionActive);
			Assert.False (SessionManager.IsSessionVisible);
			Assert.Null (AppRuntime.CurrentActivity);
		}

		[Fact]
		public void PickingOffersThePresentationsAndNewCreatesOneToPick ()
		{
			string existing = "Menu " + Guid.NewGuid ().ToString ("N");
			var presentation = new Presentation { Title = existing };
			using (var store = new Presentations ())
				store.Add (presentation);

			bool picked = false;
			int pickedId = 0;
			Action<bool, int> callback = (ok, id) => {
				picked = ok;
				pickedId = id;
			};
			TestSetup.OnUi (() => AppManager.Presentations.PickPresentation (callback));
			string screen = _device.Screen ();
			Assert.Contains ("-- dialog: Choose a Presentation --", screen);
			Assert.Contains ("buttons: [New] [Cancel]", screen);
			// "press" picks the dialog entry by its text, here the presentation's title.
			Assert.Null (_device.Execute ("press " + existing));
			Assert.True (picked);
			Assert.Equal (presentation.ID, pickedId);

			picked = false;
			TestSetup.OnUi (() => AppManager.Presentations.PickPresentation (callback));
			Assert.Null (_device.Execute ("press New"));
			Assert.Contains ("== New Presentation ==", _device.Screen ());
			// An empty title keeps the form open.
			Assert.Null (_device.Execute ("tap presentation_edit_save"));
			Assert.Contains ("Title is required", _device.Screen ());
			Assert.Null (_device.Execute ("press OK"));
			string title = "Specials " + Guid.NewGuid ().ToString ("N");
			Assert.Null (_device.Execute ("type presentation_edit_title " + title));
			// The callback gets the created presentation's id, and the store finds the typed title
			// under it.
			Assert.Equal ("toast: Presentation '" + title + "' created", _device.Execute ("tap presentation_edit_save"));
			Assert.True (picked);
			using (var store = new Presentations ())
				Assert.Equal (title, store.GetById (pickedId).Title);
		}

		[Fact]
		public void AnInvalidSessionContactKeepsTheFormOpenAndStoresNothing ()
		{
			var session = new Session ();
			bool? saved = null;
			// Edits a new session. The callback reports whether the session was saved.
			TestSetup.OnUi (() => new AndroidSessionEditController ().Invoke (session, true, ok => saved = ok));
			Assert.Null (_device.Execute ("type session_edit_title Lunch"));
			Assert.Null (_device.Execute ("type session_edit_emails not-an-email"));
			Assert.Null (_device.Execute ("tap session_edit_save"));

			string screen = _device.Screen ();
			Assert.Contains ("-- dialog: Check Your Entries --", screen);
			Assert.Contains ("'not-an-email' is an invalid email", screen);
			Assert.Null (_device.Execute ("press OK"));
			Assert.Contains ("== New Session ==", _device.Screen ());
			// Still null: the callback has not run, and the session has no row id.
			Assert.Null (saved);
			Assert.Equal (0, session.ID);

			Assert.Null (_device.Execute ("back"));
			// Going back from the form reports false.
			Assert.False (saved);
		}

		[Fact]
		public void SendingWithoutRecipientsKeepsTheFormOpen ()
		{
			bool? sent = null;
			TestSetup.OnUi (() => new AndroidPresentationSendController ().Invoke (new Presentation { Title = "Menu" }, ok => sent = ok));
			Assert.Contains ("== Send Presentation ==", _device.Screen ());
			Assert.Null (_device.Execute ("type send_subject Our menu"));
			// Without recipients, the alert shows and the callback is not called.
			Assert.Null (_device.Execute ("tap send_ok"));

			string screen = _device.Screen ();
			Assert.Contains ("-- dialog: Check Your Entries --", screen);
			Assert.Contains ("Recipients is required", screen);
			Assert.Null (_device.Execute ("press OK"));
			Assert.Contains ("== Send Presentation ==", _device.Screen ());
			Assert.Null (sent);
		}

		[Fact]
		public void ThePresentationIsSentWithTheContentsSendFormItsFieldsInThePackagesInfo ()
		{
			var settings = AppManager.Content.Shell.PresentationSettings;
			var forms = settings.FormsSettings;
			// Loads a send form with three fields into the shell's forms settings. Its
			// "email-recipients" field of type emails takes the place of the controller's own
			// recipients box.
			new Cyvetix.Folio.Parsers.FormsSettingsParser ().LoadFromXml (System.Xml.Linq.XElement.Parse ("<send><forms><form id='send'><fields>" +
				"<field id='email-recipients' type='emails'><label>To</label></field><field id='email-subject'><label>Subject</label></field>" +
				"<field id='table'><label>Table</label></field></fields></form></forms></send>"), "", "", ref forms);
			var presentation = new Presentation { Title = "Menu " + Guid.NewGuid ().ToString ("N"), Category = "General", Description = "", IconImage = TestFiles.NewImage (8, 8) };
			using (var store = new Presentations ())
				store.Add (presentation);
			using (var server = new TestServer ()) {
				// The send controller publishes to this server with the test API key.
				settings.SendPackageServerURL = server.Url;
				settings.SendPackageServerAPI = TestServer.ApiKey;
				try {
					bool? sent = null;
					TestSetup.OnUi (() => new AndroidPresentationSendController ().Invoke (presentation, ok => sent = ok));
					string screen = _device.Screen ();
					Assert.DoesNotContain ("#send_recipients", screen);
					// Each box is found on the screen by its label through StartTests.Box, and
					// then the value is typed in.
					foreach (var entry in new [] { "To|ann@example.com", "Subject|Our menu", "Table|12" })
						Assert.Null (_device.Execute ("type " + StartTests.Box (screen, entry.Split ('|') [0]) + " " + entry.Split ('|') [1]));
					Assert.Equal ("toast: Presentation '" + presentation.Title + "' was sent successfully", _device.Execute ("tap send_ok"));
					Assert.True (sent);

					// The server keeps the received package as one .mpkg file in its folder.
					string package = Directory.GetFiles (server.Folder, "*.mpkg").Single ();
					using (var zip = System.IO.Compression.ZipFile.OpenRead (package)) {
						var info = System.Xml.Linq.XDocument.Load (zip.GetEntry ("content.xml").Open ()).Root.Element ("presentationInfo").Elements ("info")
							.ToDictionary (i => (string) i.Attribute ("key"), i => (string) i.Attribute ("value"));
						// Each form field's value is stored in presentationInfo under the field's
						// id.
						Assert.Equal ("12|Our menu|ann@example.com", string.Join ("|", info ["table"], info ["email-subject"], info ["email-recipients"]));
					}
				} finally {
					// The forms, the send server settings and the presentation are reset even on
					// failure, because the shell settings stay on for later tests.
					forms.Forms.Clear ();
					forms.StartupId = null;
					settings.SendPackageServerURL = "";
					settings.SendPackageServerAPI = "";
					using (var store = new Presentations ())
						store.Delete (presentation);
				}
			}
		}

		#endregion

		#region Order list

		[Fact]
		public void AnEmptyOrderListShowsItsAlertAndReturnsCanceled ()
		{
			// CallerActivity is started first so that the order list has a caller to return its
			// result to. Request code 7 marks the call.
			TestSetup.OnUi (() => Cymetra.App.Current.StartActivity (new Intent (Cymetra.App.Current, typeof (CallerActivity))));
			TestSetup.OnUi (() => AppRuntime.CurrentActivity.StartActivityForResult (new Intent (Cymetra.App.Current, typeof (OrderList)), 7));
			string screen = _device.Screen ();
			Assert.Contains ("== Order List ==", screen);
			Assert.Contains ("-- dialog: Alert --", screen);
			Assert.Contains ("You have no items in the order list!", screen);

			// Dismissing the alert closes the list and returns Canceled with the same request
			// code.
			Assert.Null (_device.Execute ("press OK"));
			var caller = Assert.IsType<CallerActivity> (AppRuntime.CurrentActivity);
			Assert.Equal (7, caller.RequestCode);
			Assert.Equal (Result.Canceled, caller.ResultCode);
		}

		[Fact]
		public void BackFromTheOrderListReturnsOkOnlyWhenTheSavedListChanged ()
		{
			WithMenu (() => {
				// Opening and leaving without a change returns Canceled and leaves the saved
				// string alone.
				OrderList.SetOrderListItemsFromString ("b,a");
				Assert.Equal (Result.Canceled, OpenOrderListThenBack ());
				Assert.Equal ("b,a", OrderList.GetOrderListItemsAsString ());
				// A saved uid that no menu item has any more is not shown, and stays saved.
				OrderList.SetOrderListItemsFromString ("b,gone,a");
				Assert.Equal (Result.Canceled, OpenOrderListThenBack ());
				Assert.Equal ("b,gone,a", OrderList.GetOrderListItemsAsString ());

				// Clearing everything changes the saved list, so going back returns Ok and the
				// saved string is empty.
				Assert.Equal (Result.Ok, OpenOrderListThenBack ("tap order_list_clear_all"));
				Assert.Equal ("", OrderList.GetOrderListItemsAsString ());
			});
		}

		[Fact]
		public void TheHomeTileShowsSixItemsAndMoreItemsPastSevenAndLeavesOffUnknownUids ()
		{
			WithMenu (() => {
				// Eight saved uids give six dish names and then "More Items...".
				OrderList.SetOrderListItemsFromString ("g,f,e,d,c,b,a,h");
				Assert.Contains ("Menu | Dish B | Dish C | Dish D | Dish E | Dish F | Dish G | More Items...\n", Home ());

				// An unknown uid is left off, so only Dish A shows.
				OrderList.SetOrderListItemsFromString ("gone,a");
				Assert.Contains ("Menu | Dish A\n", Home ());
			});
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Runs the action with the menu module of Data/modules in a section of the shell, where
		/// the order list and its tile look for it; the saved list is cleared after.
		/// </summary>
		private static void WithMenu (Action action)
		{
			var menu = LoadModules ().Single (m => m.Id == "menu");
			Assert.True (menu.ParseItems ());
			var section = new Section { Id = "order-section", Title = "Order" };
			section.Modules.Add (menu);
			AppManager.Content.Shell.Sections.Add (section);
			try {
				action ();
			} finally {
				AppManager.Content.Shell.Sections.Remove (section);
				// Clearing the saved list keeps it from carrying over into the next test.
				OrderList.ClearOrderListItems ();
			}
		}

		/// <summary>
		/// Opens the order list from CallerActivity, runs the given commands, goes back, and
		/// returns the result code the caller received.
		/// </summary>
		private Result OpenOrderListThenBack (params string[] actions)
		{
			TestSetup.OnUi (() => Cymetra.App.Current.StartActivity (new Intent (Cymetra.App.Current, typeof (CallerActivity))));
			TestSetup.OnUi (() => AppRuntime.CurrentActivity.StartActivityForResult (new Intent (Cymetra.App.Current, typeof (OrderList)), 7));
			foreach (string action in actions)
				Assert.Null (_device.Execute (action));
			Assert.Null (_device.Execute ("back"));
			return Assert.IsType<CallerActivity> (AppRuntime.CurrentActivity).ResultCode;
		}

		// The home screen as the device shows it, closed again.
		private string Home ()
		{
			TestSetup.OnUi (() => Cymetra.App.Current.StartActivity (new Intent (Cymetra.App.Current, typeof (HomeActivity))));
			string screen = _device.Screen ();
			Assert.Null (_device.Execute ("back"));
			return screen;
		}

		/// <summary>
		/// The package's modules, made as ContentManager makes them: the tag sets go into the shell
		/// and each module's filter starts from their defaults.
		/// </summary>
		private static List<Module> LoadModules ()
		{
			var package = new PackageContext (PackageId);
			// The tag sets have to be in the shell before ResetFilters, which starts each filter
			// from their defaults.
			foreach (var tagSet in package.FindTagSets ())
				AppManager.Content.Shell.TagSets.Add (tagSet);
			var modules = package.FindModules ();
			foreach (var module in modules)
				module.ResetFilters ();
			return modules;
		}

		private void Open (Module module)
		{
			// Pushes the module's view on the UI thread. The current activity must then be a
			// ModuleViewController.
			TestSetup.OnUi (() => ModuleViewController.CreateFromModule (Cymetra.App.Current, module).PushActivity ());
			Assert.IsAssignableFrom<ModuleViewController> (AppRuntime.CurrentActivity);
		}

		/// <summary>
		/// Starts the app and installs Data/modules as a package folder (content only, so the
		/// package manager does not list it).
		/// </summary>
		public class AppFixture
		{
			public AppFixture ()
			{
				FolioApp.Start ();

				// Copied once for the test class. LoadModules reads the modules from this folder.
				Packager.DirectoryCopy (FolioApp.Data ("modules"), Path.Combine (Packager.DefaultPackageFolder, PackageId), true);
			}
		}

		#endregion
	}

	/// <summary>
	/// Starts an activity for a result and keeps what it gets back.
	/// </summary>
	public class CallerActivity : Activity
	{
		/// <summary>
		/// Stays -1 until a result comes back.
		/// </summary>
		public int RequestCode { get; private set; } = -1;

		public Result ResultCode { get; private set; }

		/// <summary>
		/// Keeps the request and result codes for the test to read. The data intent is not kept.
		/// </summary>
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			RequestCode = requestCode;
			ResultCode = resultCode;
		}
	}
}
