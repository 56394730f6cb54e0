/*
 * Tests Cymetra's viewer: page images made from a picture or a PDF page, and collection processing
 * that writes images and the search index. It also covers bookmarks kept in a database file,
 * toolbar options that fall back to a parent, image path fallbacks with the global resolver, the
 * case where nothing can be drawn, and see-also detection on groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cymetra;
using Cymetra.Assets;
using Cymetra.Services.Pdf;
using Cymetra.Viewer;
using Xunit;
using static Folio.Tests.TestFiles;
using Image = Cymetra.UI.Image;
using Path = System.IO.Path;
using Size = Cymetra.UI.Size;

namespace Folio.Tests
{
	/// <summary>
	/// Collections and pages: page images, processing with the search index, bookmarks and
	/// toolbar options.
	/// </summary>
	public class ViewerTests
	{
		readonly string _dir = TestServer.NewFolder ();

		/// <summary>
		/// A file that cannot be loaded gives Size.Empty. A missing image then fails as a size
		/// mismatch instead of a null reference.
		/// </summary>
		static Size SizeOf (string file)
		{
			using (var image = Image.FromFile (file))
				return image == null ? Size.Empty : image.Size;
		}

		[Fact]
		public void PageImagesAreMadeFromAnImageAndFromAPdfPage ()
		{
			var collection = new Collection ("images");
			string pdf = MakePdf (Path.Combine (_dir, "deck.pdf"));
			// The 200 by 100 point PDF page saved 40 pixels wide gives a 40 by 20 PNG source.
			string png = MakePagePng (pdf, Path.Combine (_dir, "p1.png"));
			var imagePage = new Page ("p1", collection) { Type = PageContentType.Image };
			// Only the source path is given, so the scaled and progressive paths come from it by
			// suffix, as the asserts below read them.
			imagePage.SetSourceImagePathComponents (png, null, null);
			imagePage.ProcessImages ();

			// Scaled to the landscape screen width, progressive to 300 wide, both keeping the shape.
			Assert.Equal (png + ".scaled", imagePage.GetImagePath (PageImageType.Screen));
			// 40 by 20 scaled to 1366 wide keeps 2:1, giving 683 high. The progressive copy at 300
			// wide gives 150.
			Assert.Equal (new Size (1366, 683), SizeOf (png + ".scaled"));
			Assert.Equal (new Size (300, 150), SizeOf (png + ".progressive"));
			Assert.Equal (new Size (1366, 683), imagePage.GetSourceImageScaled ().Size);

			collection.Options.Add ("pdfSourceDocument", pdf);
			// PDF pages draw from the collection's PDFDocumentHelper. Here it is opened from the
			// path GetPdfSourcePath gives once the pdfSourceDocument option is set.
			collection.PDFDocumentHelper = Document.FromFile (collection.GetPdfSourcePath ());
			var pdfPage = new Page ("pg1", collection) { Type = PageContentType.Pdf, Definition = "1" };
			// The scaled image and thumb paths lie under "r", which does not exist yet, so
			// ProcessImages is expected to make it.
			pdfPage.SetSourceImagePathComponents (_dir + "/r", _dir + "/r/deck.pdf1.jpg", _dir + "/r/deck.pdf-thumb1.jpg");
			pdfPage.ProcessImages ();

			Assert.Equal (new Size (1366, 683), SizeOf (pdfPage.GetImagePath (PageImageType.PageScaled)));
			using (var thumb = Image.FromFile (pdfPage.GetImagePath (PageImageType.Thumb))) {
				Assert.Equal (new Size (300, 150), thumb.Size);
				// x 20 of a 300-wide thumb lies in the red left half (0 to 150). The thumb is a
				// JPEG, so the check is reddish.
				Assert.True (IsReddish (PixelAt (thumb, 20, 75)));
			}
		}

		[Fact]
		public void ProcessBuildsTheSearchIndexAndUnProcessRemovesIt ()
		{
			// A unique id keeps this collection's search index apart from other tests' indexes.
			var collection = new Collection ("issue-" + Guid.NewGuid ().ToString ("N")) { Title = "Issue" };
			var page = new Page ("p1", collection) { Type = PageContentType.ContentImage };
			page.SetSourceImagePathComponents (MakePagePng (MakePdf (Path.Combine (_dir, "deck.pdf")), Path.Combine (_dir, "p1.png")), null, null);
			collection.Pages.Add (page);
			// n1's keywords hold "finance" and point at page p1. n2 points at a page the
			// collection does not have.
			collection.IndexNodes.Add (new IndexNode ("n1", collection.Id) { Title = "Annual Report", Keywords = "finance, results", PageId = "p1" });
			collection.IndexNodes.Add (new IndexNode ("n2", collection.Id) { Title = "Digital Journal", Keywords = "", PageId = "p2" });
			var progress = new List<int> ();
			collection.ProgressUpdate += (s, e) => progress.Add (e.PercentComplete);

			collection.Process ();

			Assert.True (File.Exists (page.GetImagePath (PageImageType.PageProgressive)));
			Assert.Equal (100, progress.Last ());
			// A new Indexer over the collection finds the results, so Process left the index
			// stored, not only in memory.
			var found = new Indexer (collection).GetSearchResults ("finance");
			Assert.Equal ("p1", Assert.Single (found).PageId);
			Assert.True (new Indexer (collection).IsIndexed);

			collection.UnProcess ();
			Assert.False (new Indexer (collection).IsIndexed);
		}

		[Fact]
		public void ABookmarkIsKeptAndReadBack ()
		{
			string issue = "issue-" + Guid.NewGuid ().ToString ("N");
			using (var bookmarks = new Bookmarks ()) {
				// A unique issue id lets Single pick this test's bookmark from rows other tests
				// may have left in the shared file.
				var bookmark = new Bookmark { IssueId = issue, PageNumber = 3, SectionTitle = "Intro", Title = "Chart", Thumb = new byte[] { 1, 2, 3 } };
				bookmarks.Add (bookmark);
				Assert.True (bookmark.ID > 0);
			}
			Assert.True (File.Exists (Path.Combine (App.Current.FilesDir.AbsolutePath, "cymetra.ios.reader.1.db")));

			// A second Bookmarks instance reads back every field written by the first, including
			// the thumb bytes.
			using (var bookmarks = new Bookmarks ()) {
				var kept = bookmarks.GetAll ().Single (b => b.IssueId == issue);
				Assert.Equal (3, kept.PageNumber);
				Assert.Equal ("Intro", kept.SectionTitle);
				Assert.Equal ("Chart", kept.Title);
				Assert.Equal (new byte[] { 1, 2, 3 }, kept.Thumb);
				// The bookmark is deleted so the shared database does not keep rows between tests.
				bookmarks.Delete (kept);
				Assert.DoesNotContain (bookmarks.GetAll (), b => b.IssueId == issue);
			}
		}

		[Fact]
		public void ToolbarsReadOptionsAndTakeUnsetValuesFromTheParent ()
		{
			var parent = new IssueToolbars ();
			parent.SetFromOptions (new Dictionary<string, string> { { "issueToolbarsBookmarkButton", "hidden" }, { "issueToolbarsHelpButton", "hidden" } });
			var toolbars = new IssueToolbars ();
			toolbars.SetFromOptions (new Dictionary<string, string> { { "issueToolbars", "Hidden" }, { "issueToolbarsHelpButton", "shown" } });

			Assert.False (toolbars.Fixed);
			Assert.True (toolbars.HasHelpButton);
			// Neither option set names the bookmark button, so it is on until a parent is applied.
			Assert.True (toolbars.HasBookmarkButton);

			// OverrideParent takes from the parent only what these toolbars left unset. Bookmark
			// turns hidden, help stays shown, and contents, unset in both, stays on.
			toolbars.OverrideParent (parent);
			Assert.False (toolbars.HasBookmarkButton);
			Assert.True (toolbars.HasHelpButton);
			Assert.True (toolbars.HasContentsButton);
		}

		[Fact]
		public void ImagePathsFallBackToTheSourceAndTheResolverOverridesThem ()
		{
			var page = new Page ("p1", null) { Definition = "pages/p1.jpg" };
			Assert.Equal ("pages/p1.jpg", page.GetImagePath (PageImageType.Source));
			// With no path components, Thumb falls back to the definition plus ".progressive".
			Assert.Equal ("pages/p1.jpg.progressive", page.GetImagePath (PageImageType.Thumb));
			page.SetSourceImagePathComponents ("a.jpg", "b.jpg", null);
			Assert.Equal ("b.jpg", page.GetImagePath (PageImageType.Screen));
			// The thumb component was given as null, so Thumb still derives from the source
			// component.
			Assert.Equal ("a.jpg.progressive", page.GetImagePath (PageImageType.Thumb));

			page.UseProgressiveLoading = false;
			Assert.Null (page.GetSourceImageProgressive ());

			// The resolver is static and shared by every page, so it is reset in finally for later
			// tests.
			Page.SourceImagePathResolver = (p, type) => p.Id + "/" + type;
			try {
				// Asking for Screen hands the resolver PageImageType.PageScaled.
				Assert.Equal ("p1/PageScaled", page.GetImagePath (PageImageType.Screen));
			} finally {
				Page.SourceImagePathResolver = null;
			}
		}

		[Fact]
		public void NoImageIsMadeWithoutASourceOrWithoutTheCollectionsPdf ()
		{
			// This collection has no PDF source or helper, so the PDF page has nothing to draw
			// from, and the image page's source file does not exist.
			var collection = new Collection ("empty");
			var pdfPage = new Page ("pg1", collection) { Type = PageContentType.Pdf, Definition = "1" };
			pdfPage.SetSourceImagePathComponents (_dir, _dir + "/pg1.jpg", _dir + "/pg1-thumb.jpg");
			pdfPage.ProcessImages ();

			var imagePage = new Page ("p2", collection) { Type = PageContentType.Image };
			imagePage.SetSourceImagePathComponents (_dir + "/none.png", null, null);
			imagePage.ProcessImages ();

			// Neither page wrote any file into the folder.
			Assert.Empty (Directory.GetFiles (_dir));
		}

		[Fact]
		public void AGroupHasSeeAlsosWhenAPageAssetHasOne ()
		{
			var group = new Group ();
			var page = new Page ("p1", null);
			group.Pages.Add (page);
			var asset = new Asset ("a1");
			asset.Content.Verbs.Add (new AssetVerb (asset) { Type = "open" });
			page.Assets.Add (asset);
			Assert.False (group.HasSeeAlsos);

			asset.Content.Verbs [0].SeeAlsoTitle = "See also";
			// HasSeeAlsos follows a later change to a verb's SeeAlsoTitle without anything being
			// rebuilt.
			Assert.True (group.HasSeeAlsos);
		}
	}
}
