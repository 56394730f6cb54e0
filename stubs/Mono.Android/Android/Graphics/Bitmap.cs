// Stands in for the Android platform: a bitmap, held as a SkiaSharp SKBitmap.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		private SKBitmap _bitmap;
		private readonly int _width;
		private readonly int _height;

		internal Bitmap (SKBitmap bitmap)
		{
			_bitmap = bitmap;
			_width = bitmap.Width;
			_height = bitmap.Height;
		}

		public int Width { get { return _width; } }

		public int Height { get { return _height; } }

		public bool IsRecycled { get { return _bitmap == null; } }

		internal SKBitmap Pixels {
			get {
				if (_bitmap == null)
					throw new InvalidOperationException ("Can't use a recycled bitmap");
				return _bitmap;
			}
		}

		public void Recycle ()
		{
			if (_bitmap != null) {
				_bitmap.Dispose ();
				_bitmap = null;
			}
		}

		/// <summary>
		/// Disposing also recycles the pixels here. In Xamarin.Android, disposing a Bitmap only
		/// releases the managed peer's handle and leaves the Java bitmap unrecycled.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			Recycle ();
		}

		public bool Compress (CompressFormat format, int quality, Stream stream)
		{
			using (var image = SKImage.FromBitmap (Pixels))
			using (var data = image.Encode (format.Format, Math.Max (0, Math.Min (100, quality)))) {
				if (data == null)
					return false;
				data.SaveTo (stream);
				return true;
			}
		}

		public int GetPixel (int x, int y)
		{
			// A pixel outside the bitmap raises a .NET exception here, where Android raises
			// Java.Lang.IllegalArgumentException.
			if (x < 0 || y < 0 || x >= _width || y >= _height)
				throw new ArgumentOutOfRangeException ("x must be < bitmap.width() and y < bitmap.height()");
			return (int) (uint) Pixels.GetPixel (x, y);
		}

		public void EraseColor (int color)
		{
			Pixels.Erase (new SKColor ((uint) color));
		}

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			var bitmap = new SKBitmap (new SKImageInfo (width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
			bitmap.Erase (SKColors.Transparent);
			return new Bitmap (bitmap);
		}

		/// <summary>The part of source at (x, y) of the given size.</summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height)
		{
			if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > source.Width || y + height > source.Height)
				throw new ArgumentException ("the crop rectangle must lie inside the source bitmap");
			var bitmap = new SKBitmap (new SKImageInfo (width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
			using (var canvas = new SKCanvas (bitmap)) {
				canvas.Clear (SKColors.Transparent);
				canvas.DrawBitmap (source.Pixels, new SKRect (x, y, x + width, y + height), new SKRect (0, 0, width, height));
			}
			return new Bitmap (bitmap);
		}

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			if (dstWidth <= 0 || dstHeight <= 0)
				throw new ArgumentException ("width and height must be > 0");
			var sampling = filter ? new SKSamplingOptions (SKFilterMode.Linear, SKMipmapMode.None) : new SKSamplingOptions (SKFilterMode.Nearest, SKMipmapMode.None);
			var info = new SKImageInfo (dstWidth, dstHeight, SKColorType.Rgba8888, SKAlphaType.Premul);
			return new Bitmap (src.Pixels.Resize (info, sampling));
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			internal readonly SKEncodedImageFormat Format;

			private CompressFormat (SKEncodedImageFormat format)
			{
				Format = format;
			}

			public static readonly CompressFormat Jpeg = new CompressFormat (SKEncodedImageFormat.Jpeg);
			public static readonly CompressFormat Png = new CompressFormat (SKEncodedImageFormat.Png);
		}

		public sealed class Config : Java.Lang.Object
		{
			private Config ()
			{
			}

			public static readonly Config Argb8888 = new Config ();
		}
	}
}
