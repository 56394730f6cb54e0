/*
 * Tests Cymetra's UI values, images, PDF rendering and LRU cache. Frames, sizes and colours are
 * written out and parsed back. Images and PDFs come from TestFiles and are checked by size and by
 * single pixels.
 */
using System;
using System.IO;
using System.Linq;
using Cymetra;
using Cymetra.Services.Pdf;
using Cymetra.UI;
using Xunit;
using static Folio.Tests.TestFiles;
using Color = Cymetra.UI.Color;
using Image = Cymetra.UI.Image;
using Path = System.IO.Path;
using Rectangle = Cymetra.UI.Rectangle;
using Size = Cymetra.UI.Size;

namespace Folio.Tests
{
	/// <summary>
	/// Cymetra's UI values, images, PDF pages and the LRU cache.
	/// </summary>
	public class UiTypesTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test writes into a folder of its own.
		/// </summary>
		readonly string _dir = TestServer.NewFolder ();

		[Fact]
		public void FramesSizesAndColoursRoundTripThroughParsing ()
		{
			var frame = new Rectangle (10.5f, 20, 300, 40.25f);
			Assert.Equal (frame, Parsing.TryParseFrame (frame.ToString ()));
			// A frame with only three numbers parses to Rectangle.Empty instead of throwing.
			Assert.True (Parsing.TryParseFrame ("1,2,3") == Rectangle.Empty);

			var size = new Size (50, 60.5f);
			Assert.Equal (size, Parsing.TryParseSize (size.ToString ()));

			var colour = Parsing.TryParseColor ("#ff8000", Color.Black);
			Assert.Equal ("255,128,0,255", colour.ToComponentString ());
			Assert.Equal ("255,128,0,255", Parsing.TryParseColor (colour.ToComponentString (), Color.Black).ToComponentString ());
			// Adjust adds to each component and caps it: 255+10 stays 255, 128+10 gives 138, 0+10
			// gives 10, and alpha 255-10 gives 245.
			Assert.Equal ("255,138,10,245", colour.Adjust (10, 10, 10, -10).ToComponentString ());
		}

		[Fact]
		public void ImageCropScaleFitAndSave ()
		{
			string file = Path.Combine (_dir, "red.png");
			Assert.True (NewImage (40, 20, Red).SaveAsPng (file));

			using (var image = Image.FromFile (file)) {
				Assert.Equal (new Size (40, 20), image.Size);
				Assert.Equal (new Size (10, 8), image.Crop (new Rectangle (5, 5, 10, 8)).Size);
				// The crop is clipped to the 40 by 20 image: from x 30 and y 10 only 10 by 10
				// remain.
				Assert.Equal (new Size (10, 10), image.Crop (new Rectangle (30, 10, 20, 20)).Size);
				// A crop that starts past the right edge gives an empty size.
				Assert.Equal (Size.Empty, image.Crop (new Rectangle (50, 0, 10, 10)).Size);
				Assert.Equal (new Size (13, 7), image.Scale (new Size (13, 7)).Size);
				// Scale ignores the shape, but Fit keeps 2:1, so a 20 by 20 box gives 20 by 10.
				Assert.Equal (new Size (20, 10), image.Fit (new Size (20, 20)).Size);

				// The "sub" folder does not exist yet, so saving is expected to create it.
				string jpeg = Path.Combine (_dir, "sub", "red.jpg");
				Assert.True (image.SaveAsJpeg (jpeg, 0.8f));
				// JPEG shifts the colour a little, so the check is reddish, not exact red.
				Assert.True (IsReddish (PixelAt (Image.FromFile (jpeg), 20, 10)));
			}
			Assert.Null (Image.FromFile (Path.Combine (_dir, "missing.png")));
		}

		[Fact]
		public void PdfPageRendersAtTheAskedWidth ()
		{
			// One 200 by 100 point page, its left half red.
			string file = MakePdf (Path.Combine (_dir, "one.pdf"));

			using (var doc = Document.FromFile (file)) {
				Assert.Equal (1, doc.PageCount);
				// Pages are numbered from 1, so page 2 of a one-page document throws.
				Assert.Throws<ArgumentOutOfRangeException> (() => doc.GetPage (2));

				var image = doc.GetPage (1).AsImage (300);
				// 200 by 100 points drawn 300 wide keeps the 2:1 shape, giving 150 high.
				Assert.Equal (new Size (300, 150), image.Size);
				Assert.Equal (Red, PixelAt (image.Crop (new Rectangle (0, 0, 10, 10)), 5, 5));
				Assert.Equal (White, PixelAt (image.Crop (new Rectangle (250, 0, 10, 10)), 5, 5));

				// Fill to 100x100 scales to 200x100 and keeps the middle: red left, white right.
				var filled = image.Fill (new Size (100, 100));
				Assert.Equal (Red, PixelAt (filled, 10, 50));
				Assert.Equal (White, PixelAt (filled, 90, 50));
			}

			File.WriteAllText (Path.Combine (_dir, "not.pdf"), "no pdf");
			// A file that is not a PDF gives null rather than an exception.
			Assert.Null (Document.FromFile (Path.Combine (_dir, "not.pdf")));
		}

		[Fact]
		public void LruCacheDropsTheLeastRecentlyRead ()
		{
			var cache = new LRUCache<string, int> (2);
			cache.Add ("a", 1);
			cache.Add ("b", 2);
			// Reading "a" makes it the most recent, so adding "c" to the full cache drops "b".
			Assert.Equal (1, cache ["a"]);
			cache.Add ("c", 3);

			Assert.False (cache.ContainsKey ("b"));
			// Keys enumerate from the most recent: "c" was added after "a" was read.
			Assert.Equal (new[] { "c", "a" }, cache.Select (p => p.Key).ToArray ());

			cache.ReclaimLRU (1);
			Assert.Equal (new[] { "c" }, cache.Select (p => p.Key).ToArray ());
		}
	}
}
