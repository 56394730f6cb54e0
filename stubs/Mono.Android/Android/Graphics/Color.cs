// Stands in for the Android platform: an ARGB colour.
namespace Android.Graphics
{
	public struct Color
	{
		private readonly int _argb;

		public Color (int argb)
		{
			_argb = argb;
		}

		public byte A { get { return (byte) (_argb >> 24); } }

		public byte R { get { return (byte) (_argb >> 16); } }

		public byte G { get { return (byte) (_argb >> 8); } }

		public byte B { get { return (byte) _argb; } }

		public static Color Transparent { get { return new Color (0); } }

		public static Color Black { get { return Rgb (0, 0, 0); } }

		public static Color White { get { return Rgb (255, 255, 255); } }

		public static Color Gray { get { return Rgb (0x88, 0x88, 0x88); } }

		public static Color Blue { get { return Rgb (0, 0, 255); } }

		public static Color Rgb (int red, int green, int blue)
		{
			return Argb (255, red, green, blue);
		}

		public static Color Argb (int alpha, int red, int green, int blue)
		{
			return new Color (((alpha & 0xff) << 24) | ((red & 0xff) << 16) | ((green & 0xff) << 8) | (blue & 0xff));
		}
	}
}
