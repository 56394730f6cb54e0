using System;
using System.IO;
using Android.Graphics;
using Path = System.IO.Path;

namespace Cymetra.UI
{
	/// <summary>
	/// A picture held as an Android Bitmap. The operations that change it (Crop, Scale, Fit, Fill)
	/// return a new Image and leave this one as it is. An Image whose bitmap is gone (disposed, or
	/// a crop outside the picture) has Size.Empty, saves nothing and transforms to another empty
	/// Image.
	/// </summary>
	public class Image : IDisposable
	{
		#region Private fields

		private Bitmap _bitmap;

		#endregion

		#region Constructors

		Image (Bitmap bitmap)
		{
			_bitmap = bitmap;
		}

		#endregion

		#region Static methods

		/// <summary>
		/// Decodes a file; a relative path that is no file is looked up in the app's assets, where
		/// an Android app keeps its bundled pictures. Null when there is no picture to decode.
		/// </summary>
		public static Image FromFile (string path)
		{
			if (string.IsNullOrEmpty (path))
				return null;

			if (File.Exists (path))
				return Wrap (BitmapFactory.DecodeFile (path));

			if (Path.IsPathRooted (path))
				return null;

			try {
				using (var stream = App.Current.Assets.Open (path)) {
					return Wrap (BitmapFactory.DecodeStream (stream));
				}
			} catch (Exception) {
				// No app context or no such asset.
				return null;
			}
		}

		/// <summary>
		/// Decodes encoded image data (PNG, JPEG, ...); null when it is empty or no picture.
		/// </summary>
		public static Image FromByteArray (byte[] data)
		{
			if (data == null || data.Length == 0)
				return null;
			return Wrap (BitmapFactory.DecodeByteArray (data, 0, data.Length));
		}

		/// <summary>
		/// The app's drawable named "icon_" and the lower-case icon name (for example icon_share2
		/// for Share2); null when the app has no such drawable.
		/// </summary>
		public static Image FromIconType (IconType iconType)
		{
			if (iconType == IconType.None)
				return null;

			var context = App.Current;
			string name = "icon_" + iconType.ToString ().ToLowerInvariant ();
			int id = context.Resources.GetIdentifier (name, "drawable", context.PackageName);
			if (id == 0)
				return null;
			return Wrap (BitmapFactory.DecodeResource (context.Resources, id));
		}

		/// <summary>
		/// Memory of an ARGB bitmap of that size: 4 bytes a pixel.
		/// </summary>
		public static long CalculateEstimateSizeInBytes (Size size)
		{
			return (long)Math.Ceiling (size.Width) * (long)Math.Ceiling (size.Height) * 4;
		}

		private static Image Wrap (Bitmap bitmap)
		{
			return bitmap == null ? null : new Image (bitmap);
		}

		#endregion

		#region Properties

		public Size Size {
			get {
				if (IsEmpty)
					return Size.Empty;
				return new Size (_bitmap.Width, _bitmap.Height);
			}
		}

		public long EstimateSizeInBytes {
			get {
				return CalculateEstimateSizeInBytes (Size);
			}
		}

		private bool IsEmpty {
			get {
				return _bitmap == null || _bitmap.IsRecycled;
			}
		}

		#endregion

		#region Saving

		/// <param name="quality">0.0 to 1.0</param>
		public bool SaveAsJpeg (string path, float quality)
		{
			int q = (int)Math.Round (Math.Clamp (quality, 0f, 1f) * 100);
			return Save (path, Bitmap.CompressFormat.Jpeg, q);
		}

		public bool SaveAsPng (string path)
		{
			return Save (path, Bitmap.CompressFormat.Png, 100);
		}

		/// <summary>
		/// PNG data; empty for an empty Image.
		/// </summary>
		public byte[] ToByteArray ()
		{
			if (IsEmpty)
				return new byte[0];

			using (var stream = new MemoryStream ()) {
				_bitmap.Compress (Bitmap.CompressFormat.Png, 100, stream);
				return stream.ToArray ();
			}
		}

		/// <summary>
		/// Writes the file, creating its folder; false (and no file left) when that fails.
		/// </summary>
		private bool Save (string path, Bitmap.CompressFormat format, int quality)
		{
			if (IsEmpty || string.IsNullOrEmpty (path))
				return false;

			bool ok = false;
			try {
				string dir = Path.GetDirectoryName (path);
				if (!string.IsNullOrEmpty (dir))
					Directory.CreateDirectory (dir);

				using (var stream = File.Create (path)) {
					ok = _bitmap.Compress (format, quality, stream);
				}
			} catch (Exception ex) {
				Tracing.TraceException (ex, "Image save failed: " + path);
				ok = false;
			}

			if (!ok && File.Exists (path))
				File.Delete (path);
			return ok;
		}

		#endregion

		#region Transforms

		/// <summary>
		/// The part inside frame, cut to the picture's edges (values are rounded to whole pixels).
		/// </summary>
		public Image Crop (Rectangle frame)
		{
			if (frame == null)
				throw new ArgumentNullException ("frame");
			if (IsEmpty)
				return new Image (null);

			int w = _bitmap.Width;
			int h = _bitmap.Height;
			int left = Math.Clamp ((int)Math.Round (frame.X), 0, w);
			int top = Math.Clamp ((int)Math.Round (frame.Y), 0, h);
			int right = Math.Clamp ((int)Math.Round (frame.X + frame.Width), 0, w);
			int bottom = Math.Clamp ((int)Math.Round (frame.Y + frame.Height), 0, h);

			if (right <= left || bottom <= top)
				return new Image (null);

			return new Image (Own (Bitmap.CreateBitmap (_bitmap, left, top, right - left, bottom - top)));
		}

		/// <summary>
		/// Stretched to exactly size (rounded to whole pixels), ignoring the aspect ratio.
		/// </summary>
		public Image Scale (Size size)
		{
			int w = (int)Math.Round (size.Width);
			int h = (int)Math.Round (size.Height);
			if (IsEmpty || w < 1 || h < 1)
				return new Image (null);

			return new Image (Own (Bitmap.CreateScaledBitmap (_bitmap, w, h, true)));
		}

		/// <summary>
		/// The largest copy with the same aspect ratio that fits inside size.
		/// </summary>
		public Image Fit (Size size)
		{
			if (IsEmpty || size.Width < 1 || size.Height < 1)
				return new Image (null);

			float factor = Math.Min (size.Width / _bitmap.Width, size.Height / _bitmap.Height);
			return Scale (new Size (Math.Max (1, (int)Math.Round (_bitmap.Width * factor)),
			                        Math.Max (1, (int)Math.Round (_bitmap.Height * factor))));
		}

		/// <summary>
		/// Exactly size: scaled with the same aspect ratio until it covers size, then the centre
		/// is cut out.
		/// </summary>
		public Image Fill (Size size)
		{
			int w = (int)Math.Round (size.Width);
			int h = (int)Math.Round (size.Height);
			if (IsEmpty || w < 1 || h < 1)
				return new Image (null);

			float factor = Math.Max ((float)w / _bitmap.Width, (float)h / _bitmap.Height);
			int scaledW = Math.Max (w, (int)Math.Round (_bitmap.Width * factor));
			int scaledH = Math.Max (h, (int)Math.Round (_bitmap.Height * factor));

			var scaled = Bitmap.CreateScaledBitmap (_bitmap, scaledW, scaledH, true);
			var result = Bitmap.CreateBitmap (scaled, (scaledW - w) / 2, (scaledH - h) / 2, w, h);

			if (!ReferenceEquals (scaled, _bitmap) && !ReferenceEquals (scaled, result))
				scaled.Recycle ();

			return new Image (Own (result));
		}

		/// <summary>
		/// Android may hand back the source bitmap itself when nothing changes; a copy keeps the
		/// two Images independent, so disposing one cannot recycle the other.
		/// </summary>
		private Bitmap Own (Bitmap bitmap)
		{
			if (!ReferenceEquals (bitmap, _bitmap))
				return bitmap;

			byte[] data = ToByteArray ();
			return BitmapFactory.DecodeByteArray (data, 0, data.Length);
		}

		#endregion

		#region IDisposable

		public void Dispose ()
		{
			if (_bitmap != null) {
				if (!_bitmap.IsRecycled)
					_bitmap.Recycle ();
				_bitmap.Dispose ();
				_bitmap = null;
			}
		}

		#endregion
	}
}
