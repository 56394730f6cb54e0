// Stands in for the Android platform: drawing colours, bitmaps, rectangles and text on a bitmap, handed on to SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
	public class Canvas : Java.Lang.Object
	{
		private readonly SKCanvas _canvas;

		public Canvas (Bitmap bitmap)
		{
			_canvas = new SKCanvas (bitmap.Pixels);
		}

		public void DrawColor (Color color)
		{
			_canvas.Clear (Paint.ToSk (color));
			_canvas.Flush ();
		}

		public void DrawRect (float left, float top, float right, float bottom, Paint paint)
		{
			using (var p = paint.ToSkPaint ())
				_canvas.DrawRect (new SKRect (left, top, right, bottom), p);
			_canvas.Flush ();
		}

		/// <summary>The bitmap at its own size with its top left corner at (left, top).</summary>
		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint)
		{
			_canvas.DrawBitmap (bitmap.Pixels, left, top);
			_canvas.Flush ();
		}

		/// <summary>The text's baseline starts at (x, y).</summary>
		public void DrawText (string text, float x, float y, Paint paint)
		{
			using (var p = paint.ToSkPaint ())
			using (var font = paint.ToSkFont ())
				_canvas.DrawText (text, x, y, font, p);
			_canvas.Flush ();
		}

		protected override void Dispose (bool disposing)
		{
			_canvas.Dispose ();
		}
	}

	public class Paint : Java.Lang.Object
	{
		public Color Color { get; set; } = Color.Black;

		public float TextSize { get; set; } = 12;

		public float MeasureText (string text)
		{
			using (var font = ToSkFont ())
				return font.MeasureText (text);
		}

		internal SKPaint ToSkPaint ()
		{
			return new SKPaint { Color = ToSk (Color), IsAntialias = true };
		}

		internal SKFont ToSkFont ()
		{
			return new SKFont (SKTypeface.Default, TextSize);
		}

		internal static SKColor ToSk (Color color)
		{
			return new SKColor (color.R, color.G, color.B, color.A);
		}
	}
}
