using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.Graphics;
using Cymetra;
using Cymetra.Services.Pdf;
using Cymetra.UI;
using Xunit;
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
	public class UiTypesTests : IDisposable
	{
		const int Red = unchecked((int)0xFFFF0000);
		const int White = unchecked((int)0xFFFFFFFF);

		readonly string _dir = Path.Combine (Path.GetTempPath (), "folio-ui-" + Guid.NewGuid ().ToString ("N"));

		public UiTypesTests ()
		{
			Directory.CreateDirectory (_dir);
		}

		public void Dispose ()
		{
			Directory.Delete (_dir, true);
		}

		[Fact]
		public void FramesSizesAndColoursRoundTripThroughParsing ()
		{
			var frame = new Rectangle (10.5f, 20, 300, 40.25f);
			Assert.Equal (frame, Parsing.TryParseFrame (frame.ToString ()));
			Assert.True (Parsing.TryParseFrame ("1,2,3") == Rectangle.Empty);

			var size = new Size (50, 60.5f);
			Assert.Equal (size, Parsing.TryParseSize (size.ToString ()));

			var colour = Parsing.TryParseColor ("#ff8000", Color.Black);
			Assert.Equal ("255,128,0,255", colour.ToComponentString ());
			Assert.Equal ("255,128,0,255", Parsing.TryParseColor (colour.ToComponentString (), Color.Black).ToComponentString ());
			Assert.Equal ("255,138,10,245", colour.Adjust (10, 10, 10, -10).ToComponentString ());
		}

		[Fact]
		public void ImageCropScaleFitFill ()
		{
			var bitmap = Bitmap.CreateBitmap (40, 20, Bitmap.Config.Argb8888);
			bitmap.EraseColor (Red);
			string file = Path.Combine (_dir, "red.png");
			using (var stream = File.Create (file))
				Assert.True (bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream));

			using (var image = Image.FromFile (file)) {
				Assert.Equal (new Size (40, 20), image.Size);
				Assert.Equal (new Size (10, 8), image.Crop (new Rectangle (5, 5, 10, 8)).Size);
				Assert.Equal (new Size (10, 10), image.Crop (new Rectangle (30, 10, 20, 20)).Size);
				Assert.Equal (Size.Empty, image.Crop (new Rectangle (50, 0, 10, 10)).Size);
				Assert.Equal (new Size (13, 7), image.Scale (new Size (13, 7)).Size);
				Assert.Equal (new Size (20, 10), image.Fit (new Size (20, 20)).Size);

				var filled = image.Fill (new Size (20, 20));
				Assert.Equal (new Size (20, 20), filled.Size);
				Assert.Equal (Red, PixelAt (filled, 10, 10));

				string jpeg = Path.Combine (_dir, "sub", "red.jpg");
				Assert.True (filled.SaveAsJpeg (jpeg, 0.8f));
				Assert.Equal (new Size (20, 20), Image.FromFile (jpeg).Size);
			}
			Assert.Null (Image.FromFile (Path.Combine (_dir, "missing.png")));
		}

		[Fact]
		public void PdfPageRendersAtTheAskedWidth ()
		{
			// One 200 by 100 point page, its left half red.
			string file = Path.Combine (_dir, "one.pdf");
			File.WriteAllBytes (file, MakePdf ("1 0 0 rg 0 0 100 100 re f"));

			using (var doc = Document.FromFile (file)) {
				Assert.Equal (1, doc.PageCount);
				Assert.Throws<ArgumentOutOfRangeException> (() => doc.GetPage (2));

				var image = doc.GetPage (1).AsImage (300);
				Assert.Equal (new Size (300, 150), image.Size);
				Assert.Equal (Red, PixelAt (image.Crop (new Rectangle (0, 0, 10, 10)), 5, 5));
				Assert.Equal (White, PixelAt (image.Crop (new Rectangle (250, 0, 10, 10)), 5, 5));

				// Fill to 100x100 scales to 200x100 and keeps the middle: red left, white right.
				var filled = image.Fill (new Size (100, 100));
				Assert.Equal (Red, PixelAt (filled, 10, 50));
				Assert.Equal (White, PixelAt (filled, 90, 50));
			}

			File.WriteAllText (Path.Combine (_dir, "not.pdf"), "no pdf");
			Assert.Null (Document.FromFile (Path.Combine (_dir, "not.pdf")));
		}

		[Fact]
		public void LruCacheDropsTheLeastRecentlyRead ()
		{
			var cache = new LRUCache<string, int> (2);
			cache.Add ("a", 1);
			cache.Add ("b", 2);
			Assert.Equal (1, cache ["a"]);
			cache.Add ("c", 3);

			Assert.False (cache.ContainsKey ("b"));
			Assert.Equal (new[] { "c", "a" }, cache.Select (p => p.Key).ToArray ());

			cache.ReclaimLRU (1);
			Assert.Equal (new[] { "c" }, cache.Select (p => p.Key).ToArray ());
		}

		internal static int PixelAt (Image image, int x, int y)
		{
			byte[] png = image.ToByteArray ();
			return BitmapFactory.DecodeByteArray (png, 0, png.Length).GetPixel (x, y);
		}

		internal static byte[] MakePdf (string content)
		{
			var objects = new[] {
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Contents 4 0 R >>",
				"<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
			};
			var pdf = new StringBuilder ("%PDF-1.4\n");
			var offsets = new int[objects.Length];
			for (int i = 0; i < objects.Length; i++) {
				offsets [i] = pdf.Length;
				pdf.AppendFormat ("{0} 0 obj\n{1}\nendobj\n", i + 1, objects [i]);
			}
			int xref = pdf.Length;
			pdf.AppendFormat ("xref\n0 {0}\n0000000000 65535 f \n", objects.Length + 1);
			foreach (int offset in offsets)
				pdf.AppendFormat ("{0:D10} 00000 n \n", offset);
			pdf.AppendFormat ("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Length + 1, xref);
			return Encoding.ASCII.GetBytes (pdf.ToString ());
		}
	}
}
