namespace Cymetra.UI
{
	/// <summary>
	/// Wraps Android.Graphics.Color and converts to it implicitly.
	/// </summary>
	public class Color
	{
		/// <summary>
		/// Set once by the static constructor, but the public setters let callers replace them.
		/// </summary>
		public static Color Clear { get; set; }
		public static Color Gray { get; set; }
		public static Color DarkGray { get; set; }
		public static Color Black { get; set; }
		public static Color White { get; set; }
		public static Color Blue { get; set; }
		
		private Android.Graphics.Color _color;

		Color (Android.Graphics.Color color)
		{
			_color = color;
		}
		
		// To support conversion to the Android type
		public static implicit operator Android.Graphics.Color (Color color)
		{
			// Throws NullReferenceException when color is null.
			return color._color;
		}
		
		static Color ()
		{
			Clear = new Color (Android.Graphics.Color.Transparent);
			Gray = new Color (Android.Graphics.Color.Gray);
			// DarkGray is a custom 43,43,43 value, not a built-in constant.
			DarkGray = new Color (Android.Graphics.Color.Rgb(43, 43, 43));
			Black = new Color (Android.Graphics.Color.Black);
			White = new Color (Android.Graphics.Color.White);
			Blue = new Color (Android.Graphics.Color.Blue);
		}
		
		public static Color FromRGB (byte r, byte g, byte b)
		{
			return new Color (Android.Graphics.Color.Rgb(r, g, b));
		}
		
		public static Color FromRGB (int r, int g, int b)
		{
			return new Color (Android.Graphics.Color.Rgb(r, g, b));
		}
		
		/// <param name="r">0.0 to 1.0</param>
		/// <param name="g">0.0 to 1.0</param>
		/// <param name="b">0.0 to 1.0</param>
		public static Color FromRGB (float r, float g, float b)
		{
			// Truncates rather than rounds, so 0.999f gives 254. Values above 1.0 scale past 255.
			return new Color (Android.Graphics.Color.Rgb((int)(r * 255), (int)(g * 255), (int)(b * 255)));
		}
		
		public static Color FromRGBA (byte r, byte g, byte b, byte a)
		{
			// Android expects alpha first, so the arguments are reordered here.
			return new Color (Android.Graphics.Color.Argb(a, r, g, b));
		}

		public static Color FromRGBA (int r, int g, int b, int a)
		{
			return new Color (Android.Graphics.Color.Argb(a, r, g, b));
		}

		/// <param name="r">0.0 to 1.0</param>
		/// <param name="g">0.0 to 1.0</param>
		/// <param name="b">0.0 to 1.0</param>
		/// <param name="a">0.0 to 1.0</param>
		public static Color FromRGBA (float r, float g, float b, float a)
		{
			// The order is ARGB; an alpha of 0.5f becomes 127 after truncation.
			return new Color (Android.Graphics.Color.Argb((int)(a * 255), (int)(r * 255), (int)(g * 255), (int)(b * 255)));
		}
		
		/// <param name="r">0.0 to 1.0</param>
		/// <param name="g">0.0 to 1.0</param>
		/// <param name="b">0.0 to 1.0</param>
		/// <param name="a">0.0 to 1.0</param>
		public void GetRGBA (out float r, out float g, out float b, out float a)
		{
			// Dividing by 255f maps 255 to exactly 1.0 and 128 to about 0.502.
			r = _color.R / 255f;
			g = _color.G / 255f;
			b = _color.B / 255f;
			a = _color.A / 255f;
		}
	}
}
