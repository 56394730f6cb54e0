/*
 * Pairs an Android Typeface with a size and converts implicitly back to the Typeface. FromName
 * creates a normal-style typeface from a family name. The system-font factories use the default or
 * default-bold typeface.
 */
using Android.Widget;
using Android.Graphics;

namespace Cymetra.UI
{
	public class Font
	{
		private float _size;
		private Typeface _font;
		
		public float Size 
		{ 
			get { return _size; }
		}

		public Font (Typeface font, float size)
		{
			_size = size;
			_font = font;
		}
		
		public static implicit operator Typeface (Font font)
		{
			return font._font;
		}

		public static Font FromName (string family, float size)
		{
			return new Font (Typeface.Create (family, TypefaceStyle.Normal), size);
		}

		public static Font SystemFontOfSize (int size)
		{
			return new Font (Typeface.Default, size);
		}

		public static Font BoldSystemFontOfSize (int size)
		{
			return new Font (Typeface.DefaultBold, size);
		}
	}
}
