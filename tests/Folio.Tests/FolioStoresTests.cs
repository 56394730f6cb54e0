/*
 * Tests the presentation, item, session, user and credential stores, the basket and customer
 * repositories, custom slides and clipping, and then the image paths of documents and issues.
 * Unique and NewCustomSlide are shared with the packaging tests, so every test's rows and slides
 * can be told apart from those of other tests. AddItem and Sequence let each item-order test fill
 * one presentation and read back one sequence as "id:order" text. The order tests rest on each
 * sequence (the slides, or the non-slide items of one module type) being numbered from zero on its
 * own.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;
using Cymetra.Viewer;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Repositories;
using Cyvetix.Folio.Stores;
using Xunit;
using Document = Cyvetix.Folio.Models.Document;

namespace Folio.Tests
{
	/// <summary>
	/// 004's stores, basket and clipping over the app's SQLite files. In the Device collection:
	/// presentation changes are announced through AppManager on the UI thread, and the current user
	/// is the first stored one. Rows are told apart by their own presentation, user or product ids.
	/// </summary>
	[Collection ("Device")]
	public class FolioStoresTests
	{
		internal static string Unique (string name)
		{
			// The "N" format gives 32 hex digits with no hyphens, so every call returns a new
			// name.
			return name + "-" + Guid.NewGuid ().ToString ("N");
		}

		static Presentation AddPresentation (Presentations store, string title, string username = null, int? sessionId = null, PresentationSpecialType type = PresentationSpecialType.None)
		{
			// Pinned and Imported are set to true so that the pinned and imported lists include
			// every presentation made here.
			var presentation = new Presentation { Title = title, Username = username, Pinned = true, Imported = true, SessionID = sessionId, Type = type };
			store.Add (presentation);
			return presentation;
		}

		static int NewPresentationId ()
		{
			// A new, empty presentation, so each item test starts with empty sequences under its
			// own id.
			using (var store = new Presentations ())
				return AddPresentation (store, "items").ID;
		}

		static PresentationItem AddItem (PresentationItems store, int presentationId, string id, string type, bool slide, int order = -1)
		{
			// An order of -1 is the default, meaning no order was given. The store then appends
			// the item at the end of its sequence.
			var item = new PresentationItem { PresentationID = presentationId, ModuleType = type, ModuleId = "m", ModuleItemId = id, IsSlide = slide, Order = order };
			store.Add (item);
			return item;
		}

		/// <summary>
		/// The presentation's items of one sequence ("slides" or a module type) as "id:order", in
		/// stored order.
		/// </summary>
		static string Sequence (PresentationItems store, int presentationId, string type)
		{
			// A slide belongs to the slides sequence whatever its module type. A non-slide item
			// belongs to its module type's sequence.
			var items = store.GetByPresentationId (presentationId).Where (i => type == "slides" ? i.IsSlide : !i.IsSlide && i.ModuleType == type);
			return string.Join (" ", items.Select (i => i.ModuleItemId + ":" + i.Order));
		}

		#region Presentations

		[Fact]
		public void PresentationListsLeaveOutSessionPresentations ()
		{
			string user = Unique ("user");
			using (var store = new Presentations ()) {
				var alone = AddPresentation (store, "alone", user);
				// A session id of 0 still counts as no session, so "session 0" is listed with the
				// lone presentation.
				var zero = AddPresentation (store, "session 0", user, 0);
				// Any other session id, here int.MaxValue - 1, keeps the presentation out of every
				// list.
				var inSession = AddPresentation (store, "in a session", user, int.MaxValue - 1);
				var expected = new [] { alone.ID, zero.ID };

				Assert.Equal (expected, store.GetAll ().Where (p => p.Username == user).Select (p => p.ID));
				Assert.Equal (expected, store.GetByUsername (user).Select (p => p.ID));
				Assert.Equal (expected, store.GetByPinned (true).Where (p => p.Username == user).Select (p => p.ID));
				Assert.Equal (expected, store.GetByImported (true).Where (p => p.Username == user).Select (p => p.ID));
				// AddPresentation pins every presentation, so none of this user's presentations is
				// unpinned.
				Assert.DoesNotContain (store.GetByPinned (false), p => p.Username == user);
				// GetById still finds a presentation that belongs to a session.
				Assert.Equal ("in a session", store.GetById (inSession.ID).Title);
			}
		}

		[Fact]
		public void GetBySessionFiltersByTypeOnlyWhenOneIsGiven ()
		{
			var session = new Session { Title = Unique ("session") };
			using (var sessions = new Sessions ())
				sessions.Add (session);
			using (var store = new Presentations ()) {
				var intro = AddPresentation (store, "intro", null, session.ID, PresentationSpecialType.SessionIntro);
				var favourites = AddPresentation (store, "favourites", null, session.ID, PresentationSpecialType.SessionFavorites);
				AddPresentation (store, "alone");

				// Without a type, both session presentations come back in the order they were
				// added. The one outside the session is not included.
				Assert.Equal (new [] { intro.ID, favourites.ID }, store.GetBySession (session.ID).Select (p => p.ID));
				Assert.Equal (new [] { favourites.ID }, store.GetBySession (session.ID, PresentationSpecialType.SessionFavorites).Select (p => p.ID));
				// A type the session has no presentation of gives an empty list.
				Assert.Empty (store.GetBySession (session.ID, PresentationSpecialType.SessionOther));
			}
		}

		#endregion

		#region Item order

		[Fact]
		public void AddingWithoutAnOrderAppendsSlidesAmongSlidesAndItemsAmongTheirType ()
		{
			int id = NewPresentationId ();
			using (var items = new PresentationItems ()) {
				AddItem (items, id, "s1", "gallery", true);
				AddItem (items, id, "d1", "documents", false);
				AddItem (items, id, "s2", "documents", true);
				AddItem (items, id, "d2", "documents", false);
				AddItem (items, id, "g1", "gallery", false);
				AddItem (items, id, "g2", "gallery", false, 7);

				// s1 and s2 are slides, so they take 0 and 1 even though their module types
				// differ.
				Assert.Equal ("s1:0 s2:1", Sequence (items, id, "slides"));
				// d1 and d2 take 0 and 1 among the documents, skipping s2, which is a slide.
				Assert.Equal ("d1:0 d2:1", Sequence (items, id, "documents"));
				// g1 is appended at 0, while g2 keeps its explicit order of 7.
				Assert.Equal ("g1:0 g2:7", Sequence (items, id, "gallery"));
			}
		}

		[Fact]
		public void ReorderMovesAnItemUpOrDownWithinItsSequence ()
		{
			int id = NewPresentationId ();
			using (var items = new PresentationItems ()) {
				foreach (var name in new [] { "a", "b", "c", "d" })
					AddItem (items, id, name, "gallery", true);
				foreach (var name in new [] { "x", "y", "z" })
					AddItem (items, id, name, "documents", false);

				// Moving index 3 to 1 takes d out and puts it before b, so "a b c d" becomes "a d
				// b c".
				items.ReorderForPresentationByType (id, "slides", 3, 1);
				Assert.Equal ("a:0 d:1 b:2 c:3", Sequence (items, id, "slides"));

				// Moving index 0 to 2 takes a out of "d b c" after the first move and inserts it
				// at 2, giving "d b a c".
				items.ReorderForPresentationByType (id, "slides", 0, 2);
				Assert.Equal ("d:0 b:1 a:2 c:3", Sequence (items, id, "slides"));

				// The documents reorder on their own: "x y z" moved from 0 to 2 gives "y z x",
				// while the slides keep their order.
				items.ReorderForPresentationByType (id, "documents", 0, 2);
				Assert.Equal ("y:0 z:1 x:2", Sequence (items, id, "documents"));
				Assert.Equal ("d:0 b:1 a:2 c:3", Sequence (items, id, "slides"));
			}
		}

		[Fact]
		public void ReorderRefusesAnIndexOutsideTheSequenceAndIgnoresNoMoves ()
		{
			int id = NewPresentationId ();
			using (var items = new PresentationItems ()) {
				AddItem (items, id, "a", "gallery", true);
				AddItem (items, id, "b", "gallery", true);

				// Index 2 lies past the two-slide sequence, so a plain Exception with this message
				// is thrown.
				var ex = Assert.Throws<Exception> (() => items.ReorderForPresentationByType (id, "slides", 0, 2));
				Assert.Equal ("Invalid indexes while moving presentation item", ex.Message);

				// A move to the same index, and a move from a negative index, both leave the
				// sequence as it was without throwing.
				items.ReorderForPresentationByType (id, "slides", 1, 1);
				items.ReorderForPresentationByType (id, "slides", -1, 0);
				Assert.Equal ("a:0 b:1", Sequence (items, id, "slides"));
			}
		}

		[Fact]
		public void DeletingRenumbersTheRestOfTheSequence ()
		{
			int id = NewPresentationId ();
			using (var items = new PresentationItems ()) {
				AddItem (items, id, "a", "documents", true);
				var b = AddItem (items, id, "b", "documents", true);
				AddItem (items, id, "c", "documents", true);
				foreach (var name in new [] { "x", "y", "z" })
					AddItem (items, id, name, "documents", false);

				// Deleting b closes the gap, so c goes from 2 to 1. The documents are untouched.
				items.Delete (b);
				Assert.Equal ("a:0 c:1", Sequence (items, id, "slides"));
				Assert.Equal ("x:0 y:1 z:2", Sequence (items, id, "documents"));

				// Removes index 0 of the documents (x), and y and z become 0 and 1.
				items.DeleteForPresentationByType (id, "documents", 0);
				Assert.Equal ("y:0 z:1", Sequence (items, id, "documents"));

				// Index 2 lies past the two remaining slides, and -1 is negative. Neither call
				// throws or deletes anything.
				items.DeleteForPresentationByType (id, "slides", 2);
				items.DeleteForPresentationByType (id, "slides", -1);
				Assert.Equal ("a:0 c:1", Sequence (items, id, "slides"));
			}
		}

		[Fact]
		public void FixupNumbersEachSequenceFromZero ()
		{
			int id = NewPresentationId ();
			using (var items = new PresentationItems ()) {
				// The orders are out of line: slides at 9 and 4, documents at 5 and 2, and one
				// gallery item at 3.
				AddItem (items, id, "a", "gallery", true, 9);
				AddItem (items, id, "b", "gallery", true, 4);
				AddItem (items, id, "x", "documents", false, 5);
				AddItem (items, id, "y", "documents", false, 2);
				AddItem (items, id, "g", "gallery", false, 3);

				// Each sequence is put in the order of its stored numbers and renumbered from
				// zero. The call returns true because orders changed.
				Assert.True (items.FixupOrdersForPresentationItems (items.GetByPresentationId (id)));

				Assert.Equal ("b:0 a:1", Sequence (items, id, "slides"));
				Assert.Equal ("y:0 x:1", Sequence (items, id, "documents"));
				Assert.Equal ("g:0", Sequence (items, id, "gallery"));
				// A second run finds nothing to change and returns false.
				Assert.False (items.FixupOrdersForPresentationItems (items.GetByPresentationId (id)));
			}
		}

		#endregion

		#region Sessions, users and credentials

		[Fact]
		public void EachNewSessionIsStoredWithItsOwnKey ()
		{
			var first = new Session { Title = "first" };
			var second = new Session { Title = "second" };
			using (var sessions = new Sessions ()) {
				sessions.Add (first);
				sessions.Add (second);

				// Add gives each session a GUID key. Two sessions get different keys, and the
				// stored key reads back unchanged.
				Assert.True (Guid.TryParse (first.Key, out _));
				Assert.NotEqual (first.Key, second.Key);
				Assert.Equal (first.Key, sessions.GetById (first.ID).Key);
			}
		}

		[Fact]
		public void UserFieldsIgnoreCaseAndExtraFieldsAreStoredAsXml ()
		{
			var user = new User ();
			user.SetValue ("UserName", Unique ("ann"));
			user.SetValue ("FirstName", "Ann");
			// "Company" and "company" name one field because field names ignore case, and the
			// later value wins.
			user.SetValue ("Company", "Acme");
			user.SetValue ("company", "Acme Ltd");

			using (var users = new Users ()) {
				users.Add (user);
				var stored = users.GetById (user.ID);

				// FirstName has a column of its own, and GetValue finds it under any case.
				Assert.Equal ("Ann", stored.FirstName);
				Assert.Equal ("Ann", stored.GetValue ("FIRSTNAME"));
				Assert.Equal ("Acme Ltd", stored.GetValue ("COMPANY"));
				// Fields without a column are kept as XML in FieldData, one field element per
				// name. Here the stored id is "company".
				var field = XDocument.Parse (stored.FieldData).Root.Elements ("field").Single ();
				Assert.Equal ("company", (string) field.Attribute ("id"));
				Assert.Equal ("Acme Ltd", field.Value);
				Assert.Equal (new [] { "company" }, stored.GetAdditionalFields ());
				// HasValue is false for a field that was never set.
				Assert.False (stored.HasValue ("phone"));
				users.Delete (stored);
			}
		}

		[Fact]
		public void AUserKeepsOneCredentialPerRealm ()
		{
			var user = new User { UserName = Unique ("cred") };
			using (var users = new Users ())
				users.Add (user);
			using (var credentials = new Credentials ()) {
				// Two credentials for the "share" realm. The second replaces the first, so one per
				// realm remains.
				credentials.Add (new Credential { UserID = user.ID, Realm = "share", UserName = "old" });
				credentials.Add (new Credential { UserID = user.ID, Realm = "share", UserName = "new" });
				credentials.Add (new Credential { UserID = user.ID, Realm = "send", UserName = "sender" });
			}

			// OrderBy makes the check independent of the order in which the credentials are
			// stored.
			Assert.Equal (new [] { "send sender", "share new" }, user.GetCredentials ().Select (c => c.Realm + " " + c.UserName).OrderBy (s => s));

			// ClearCredentials removes the credentials of every realm.
			user.ClearCredentials ();
			Assert.Empty (user.GetCredentials ());
			using (var users = new Users ())
				users.Delete (user);
		}

		#endregion

		#region Basket and customers

		static BasketItem Product (string id)
		{
			// Name and type are fixed, so only the product id tells items apart. The basket
			// refuses a second item with the same id.
			return new BasketItem { ProductId = id, ProductName = "Chair", ProductType = "furniture" };
		}

		[Fact]
		public void AddingAndRemovingBasketItemsKeepsTheCountAndRaisesItemsChanged ()
		{
			BasketManager.RemoveAllItems ();
			// The main looper must go idle after the clearing, so that no change from it is
			// counted below.
			Assert.True (Looper.MainLooper.WaitForIdle (5000));
			int changed = 0;
			EventHandler handler = (s, e) => changed++;
			BasketManager.ItemsChanged += handler;
			try {
				var chair = Product (Unique ("p"));
				// An option value with "&" checks that it is stored and read back unchanged.
				chair.ProductOptions.Add ("colour", "red & blue");
				Assert.True (BasketManager.AddItem (chair));
				// A second item with the same product id is refused, and the count stays at one.
				Assert.False (BasketManager.AddItem (Product (chair.ProductId)));
				Assert.True (BasketManager.AddItem (Product (Unique ("p"))));
				Assert.Equal (2, BasketManager.ItemCount);
				Assert.Equal ("red & blue", new BasketRepository ().GetAll ().First ().ProductOptions ["colour"]);

				BasketManager.RemoveItem (chair);
				Assert.Equal (1, BasketManager.ItemCount);
				BasketManager.RemoveAllItems ();
				Assert.Equal (0, BasketManager.ItemCount);

				Assert.True (Looper.MainLooper.WaitForIdle (5000));
				// Change events are counted only after the main looper is idle again. Four are
				// expected from the five calls above.
				Assert.Equal (4, changed);
			} finally {
				BasketManager.ItemsChanged -= handler;
			}
		}

		[Fact]
		public void SubmittingACustomerStampsTheOpenBasketWithTheCustomersId ()
		{
			BasketManager.RemoveAllItems ();
			string first = Unique ("p"), second = Unique ("p");
			BasketManager.AddItem (Product (first));
			BasketManager.AddItem (Product (second));
			var customer = new Customer { FirstName = "Ann", LastName = "Lee" };

			// The customer is stored and given a row id. That id is stamped on the open basket's
			// items, which empties the open basket.
			BasketManager.SubmitCustomer (customer);

			Assert.True (customer.ID > 0);
			Assert.Equal (0, BasketManager.ItemCount);
			Assert.Contains (new CustomerRepository ().GetAll (), c => c.ID == customer.ID && c.LastName == "Lee");
			// The basket table is read directly, because the stamped items no longer show through
			// the basket repository.
			using (var db = new BasketDatabase ())
				Assert.Equal (new [] { first, second }, db.Table<BasketItem> ().Where (i => i.CustomerID == customer.ID).OrderBy (i => i.ID).ToList ().Select (i => i.ProductId));

			// Only items with no customer (an id of 0 or less) make the open basket.
			var unassigned = Product (Unique ("p"));
			unassigned.CustomerID = -1;
			new BasketRepository ().Add (unassigned);
			// GetAll returns only this item, so the two stamped items stay out of the open basket.
			Assert.Equal (new [] { unassigned.ProductId }, new BasketRepository ().GetAll ().Select (i => i.ProductId));
			BasketManager.RemoveAllItems ();
		}

		[Fact]
		public void DeletingACustomerRemovesOnlyThatCustomer ()
		{
			var repository = new CustomerRepository ();
			var kept = new Customer { FirstName = "Kept" };
			var gone = new Customer { FirstName = "Gone" };
			repository.Add (kept);
			repository.Add (gone);

			// Only the deleted customer's id is expected to disappear from the list.
			repository.Delete (gone);

			var ids = repository.GetAll ().Select (c => c.ID).ToList ();
			Assert.Contains (kept.ID, ids);
			Assert.DoesNotContain (gone.ID, ids);
			repository.Delete (kept);
		}

		#endregion

		#region Clipping

		/// <summary>
		/// A custom slide saved in its own folder (spec.xml and generated.jpg).
		/// </summary>
		internal static CustomSlide NewCustomSlide (string title)
		{
			var state = CustomSlideState.NewState ();
			state.Title = title;
			// A save needs a generated image. The clipping test shows that a save without one
			// returns false.
			state.SetGeneratedImage (TestFiles.NewImage (8, 8));
			Assert.True (state.Save ());
			return CustomSlide.FromState (state);
		}

		[Fact]
		public void ClippingStoresTheItemAndTellsWhetherItResolves ()
		{
			// A failed save reports through the started app's tracking.
			FolioApp.Start ();
			int id = NewPresentationId ();
			// The key and description are expected to be copied onto the item when it is clipped
			// as a slide.
			var picture = new ModuleItem { ModuleType = "gallery", ModuleId = "not-loaded", PackageId = "pkg", Id = "pic", Key = "k", Description = "Picture" };
			var slide = NewCustomSlide ("Welcome");

			// The gallery module is not loaded, so the item is stored but does not resolve.
			Assert.False (AppManager.Presentations.ClipItemToPresentation (picture, false, true, id));
			// Clipped as a slide with position "2": the position and description are stored, while
			// the plain clip above left them empty. Both items get order 0, since one heads the
			// gallery sequence and the other the slides.
			Assert.False (AppManager.Presentations.ClipItemToPresentation (picture, true, false, id, "2"));
			// The custom slide follows the picture slide among the slides, so it gets order 1, and
			// it is the only clip that resolves.
			Assert.True (AppManager.Presentations.ClipItemToPresentation (slide, true, true, id, "1"));

			using (var items = new PresentationItems ()) {
				var stored = items.GetByPresentationId (id).OrderBy (i => i.ID).ToList ();
				Assert.Equal (new [] { "gallery not-loaded pkg pic k 0 False  ", "gallery not-loaded pkg pic k 0 True 2 Picture" },
					stored.Take (2).Select (i => string.Join (" ", i.ModuleType, i.ModuleId, i.PackageId, i.ModuleItemId, i.ModuleItemKey, i.Order, i.IsSlide, i.ModuleItemPosition, i.Description)));

				// A custom slide is clipped as a copy with its own files.
				var copy = stored [2];
				Assert.Equal (1, copy.Order);
				Assert.NotEqual (slide.Id, copy.ModuleItemId);
				Assert.Equal ("Welcome", CustomSlideState.FromId (copy.ModuleItemId).Title);
				// A failed save of a stored slide (no generated image set) keeps its files.
				Assert.False (CustomSlideState.FromId (slide.Id).Save ());
				Assert.Equal ("Welcome", CustomSlideState.FromId (slide.Id).Title);
				CustomSlideState.Delete (copy.ModuleItemId);
				CustomSlideState.Delete (slide.Id);
			}

			// A negative presentation id throws instead of storing an item.
			Assert.Throws<Exception> (() => AppManager.Presentations.ClipItemToPresentation (picture, false, true, -5));
		}

		[Fact]
		public void AnItemThatDoesNotResolveGetsAPlaceholderOnlyWhenAsked ()
		{
			var item = new PresentationItem { ModuleType = "no-such-type", ModuleId = "not-loaded", PackageId = "pkg", ModuleItemId = "pic" };

			// Without the placeholder flag, an item that does not resolve gives null.
			Assert.Null (AppManager.Modules.ResolvePresentationItem (item, false));

			// The placeholder keeps the item's type, module, package and id and is described as
			// missing content.
			var placeholder = AppManager.Modules.ResolvePresentationItem (item, true);
			Assert.Equal ("Missing content", placeholder.Description);
			Assert.Equal ("no-such-type not-loaded pkg pic", string.Join (" ", placeholder.ModuleType, placeholder.ModuleId, placeholder.PackageId, placeholder.Id));

			// For a custom slide, PackageId holds the image path below the custom-slide root
			// folder, and the key "no-edit" makes the slide read-only.
			var custom = new PresentationItem { ModuleType = "slides", ModuleId = "custom", PackageId = "/s1/generated.jpg", ModuleItemId = "s1", ModuleItemKey = "no-edit" };
			var slide = Assert.IsType<CustomSlide> (AppManager.Modules.ResolvePresentationItem (custom, false));
			Assert.Equal ("s1", slide.Id);
			Assert.False (slide.CanEdit);
			Assert.Equal (CustomSlideState.RootFolderPath + "/s1/generated.jpg", slide.ImagePath);
		}

		#endregion
	}

	/// <summary>
	/// Where the module items find their page images.
	/// </summary>
	public class FolioModelImageTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets a fresh folder.
		/// </summary>
		readonly string _dir = TestServer.NewFolder ();

		[Fact]
		public void ADocumentsPagesAreCountedAndFoundBesideItsPdfOrInItsRenderFolder ()
		{
			string pdf = TestFiles.MakePdf (Path.Combine (_dir, "deck.pdf"));
			var document = new Document { FilePath = pdf };

			Assert.Equal (1, document.PageCount);
			// Before ripping, page images are looked up in "<pdf path>r" and named by the file
			// name plus the page number, for example deck.pdf1.jpg.
			Assert.Equal (pdf + "r/deck.pdf1.jpg", document.GetImagePath (ImagePathType.Source, "1"));
			// Thumbnails put "-thumb" between the file name and the page number.
			Assert.Equal (pdf + "r/deck.pdf-thumb1.jpg", document.GetImagePath (ImagePathType.Thumbnail, "1"));

			// Once ripped, FilePath is the render folder and the pages are its images.
			string folder = pdf + "r";
			Directory.CreateDirectory (folder);
			File.WriteAllText (Path.Combine (folder, "deck.pdf1.jpg"), "");
			File.WriteAllText (Path.Combine (folder, "deck.pdf2.jpg"), "");
			var ripped = new Document { FilePath = folder, IsRipped = true };
			// A ripped document counts the page images in its folder, here two, instead of reading
			// the pdf.
			Assert.Equal (2, ripped.PageCount);
			Assert.Equal (folder + "/deck.pdf2.jpg", ripped.GetImagePath (ImagePathType.Full, "2"));
			// The Progressive type maps to the thumbnail name here.
			Assert.Equal (folder + "/deck.pdf-thumb2.jpg", ripped.GetImagePath (ImagePathType.Progressive, "2"));
		}

		[Fact]
		public void AnIssueFindsItsPageImagesByPageId ()
		{
			var collection = new Collection ("issue");
			var cover = new Page ("cover", collection) { Thumb = "cover-thumb.jpg" };
			// The three components are the source, a second path (left null here) and the
			// progressive image.
			cover.SetSourceImagePathComponents ("cover.jpg", null, "cover-small.jpg");
			var inside = new Page ("inside", collection);
			inside.SetSourceImagePathComponents ("inside.jpg", null, null);
			collection.Pages.Add (cover);
			collection.Pages.Add (inside);
			var issue = new Issue { Collection = collection };

			Assert.Equal ("inside.jpg", issue.GetImagePath (ImagePathType.Source, "inside"));
			// Progressive uses the third component when it is set.
			Assert.Equal ("cover-small.jpg", issue.GetImagePath (ImagePathType.Progressive, "cover"));
			Assert.Equal ("cover-thumb.jpg", issue.GetImagePath (ImagePathType.Thumbnail, "cover"));
			// Without a Thumb, a thumbnail is the source path with ".progressive" appended.
			Assert.Equal ("inside.jpg.progressive", issue.GetImagePath (ImagePathType.Thumbnail, "inside"));
			// An unknown page id gives an empty string instead of throwing.
			Assert.Equal ("", issue.GetImagePath (ImagePathType.Source, "missing"));
		}
	}
}
