using System;
using Cymetra.UI;

namespace Cymetra
{
	/// <summary>
	/// Channel arithmetic and the decimal "r,g,b,a" form that Parsing.TryParseColor reads back.
	/// </summary>
	public static partial class ColorExtensions
	{
		/// <summary>
		/// Adds each offset to its channel on the 0-255 scale; results are held within 0-255.
		/// </summary>
		public static Color Adjust (this Color color, int red, int green, int blue, int alpha)
		{
			int r, g, b, a;
			GetComponents (color, out r, out g, out b, out a);

			return Color.FromRGBA (Clamp (r + red), Clamp (g + green), Clamp (b + blue), Clamp (a + alpha));
		}

		/// <summary>
		/// For example "255,0,0,255" for opaque red.
		/// </summary>
		public static string ToComponentString (this Color color)
		{
			int r, g, b, a;
			GetComponents (color, out r, out g, out b, out a);

			return string.Format ("{0},{1},{2},{3}", r, g, b, a);
		}

		private static void GetComponents (Color color, out int r, out int g, out int b, out int a)
		{
			float red, green, blue, alpha;
			color.GetRGBA (out red, out green, out blue, out alpha);

			r = (int)Math.Round (red * 255);
			g = (int)Math.Round (green * 255);
			b = (int)Math.Round (blue * 255);
			a = (int)Math.Round (alpha * 255);
		}

		private static int Clamp (int value)
		{
			return Math.Min (Math.Max (value, 0), 255);
		}
	}
}
