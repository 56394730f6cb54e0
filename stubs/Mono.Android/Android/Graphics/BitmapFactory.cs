// Stands in for the Android platform: decodes images with SkiaSharp; what cannot be decoded gives null.
using System;
using System.IO;
using Android.Content.Res;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics
{
	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }

			/// <summary>Values above 1 shrink the image by that factor, rounded down to a power of 2.</summary>
			public int InSampleSize { get; set; }

			public int OutWidth { get; set; }
		}

		public static Bitmap DecodeFile (string pathName)
		{
			return DecodeFile (pathName, null);
		}

		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			byte[] data;
			try {
				data = File.ReadAllBytes (pathName);
			} catch (Exception) {
				if (opts != null)
					opts.OutWidth = -1;
				return null;
			}
			return Decode (data, opts);
		}

		public static Bitmap DecodeByteArray (byte[] data, int offset, int length)
		{
			var copy = new byte[length];
			Array.Copy (data, offset, copy, 0, length);
			return Decode (copy, null);
		}

		public static Bitmap DecodeStream (Stream stream)
		{
			var buffer = new MemoryStream ();
			stream.CopyTo (buffer);
			return Decode (buffer.ToArray (), null);
		}

		/// <summary>A drawable id gives the app's Resources/drawable/&lt;name&gt; image.</summary>
		public static Bitmap DecodeResource (Resources res, int id)
		{
			string type, name;
			if (!AppRuntime.Resources.TryGetName (id, out type, out name))
				return null;
			// The file is decoded at its own size. Android's decodeResource scales a drawable to
			// the screen density by default.
			string file = AppRuntime.Resources.FindFile (type, name);
			return file == null ? null : DecodeFile (file);
		}

		private static Bitmap Decode (byte[] data, Options opts)
		{
			if (opts != null)
				opts.OutWidth = -1;
			using (var codec = SKCodec.Create (new MemoryStream (data))) {
				if (codec == null)
					return null;
				if (opts != null && opts.InJustDecodeBounds) {
					opts.OutWidth = codec.Info.Width;
					return null;
				}
			}

			var bitmap = SKBitmap.Decode (data);
			if (bitmap == null)
				return null;
			int sample = 1;
			while (opts != null && sample * 2 <= opts.InSampleSize)
				sample *= 2;
			if (sample > 1) {
				var info = new SKImageInfo (Math.Max (1, bitmap.Width / sample), Math.Max (1, bitmap.Height / sample), bitmap.ColorType, bitmap.AlphaType);
				var scaled = bitmap.Resize (info, new SKSamplingOptions (SKFilterMode.Linear, SKMipmapMode.None));
				bitmap.Dispose ();
				bitmap = scaled;
			}
			if (opts != null) {
				opts.OutWidth = bitmap.Width;
			}
			return new Bitmap (bitmap);
		}
	}
}
