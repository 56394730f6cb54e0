using System;
using System.IO;
using System.Text;
using Android.Graphics;
using Cymetra.Services.Pdf;
using Xunit;
using Image = Cymetra.UI.Image;

namespace Folio.Tests
{
	/// <summary>
	/// The small pictures and PDFs that the tests make, and their pixels.
	/// </summary>
	static class TestFiles
	{
		public const int Red = unchecked((int)0xFFFF0000);
		public const int White = unchecked((int)0xFFFFFFFF);

		/// <summary>
		/// A one-page PDF at path, 200 by 100 points, its left half red.
		/// </summary>
		public static string MakePdf (string path)
		{
			const string content = "1 0 0 rg 0 0 100 100 re f";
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
			File.WriteAllBytes (path, Encoding.ASCII.GetBytes (pdf.ToString ()));
			return path;
		}

		/// <summary>
		/// The first page of the PDF as a PNG at path, 40 pixels wide.
		/// </summary>
		public static string MakePagePng (string pdf, string path)
		{
			using (var doc = Document.FromFile (pdf))
				Assert.True (doc.GetPage (1).AsImage (40).SaveAsPng (path));
			return path;
		}

		/// <summary>
		/// A picture of that size in one colour (transparent unless given).
		/// </summary>
		public static Image NewImage (int width, int height, int colour = 0)
		{
			using (var bitmap = Bitmap.CreateBitmap (width, height, Bitmap.Config.Argb8888))
			using (var stream = new MemoryStream ()) {
				bitmap.EraseColor (colour);
				bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream);
				return Image.FromByteArray (stream.ToArray ());
			}
		}

		public static int PixelAt (Image image, int x, int y)
		{
			byte[] png = image.ToByteArray ();
			return BitmapFactory.DecodeByteArray (png, 0, png.Length).GetPixel (x, y);
		}

		/// <summary>
		/// Near red, as a red edge comes out of scaling or JPEG.
		/// </summary>
		public static bool IsReddish (int argb)
		{
			return ((argb >> 16) & 0xFF) > 200 && ((argb >> 8) & 0xFF) < 60 && (argb & 0xFF) < 60;
		}
	}
}
