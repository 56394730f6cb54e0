// Stands in for the Android platform: a typeface is just its family name and style here.
namespace Android.Graphics
{
	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1
	}

	public class Typeface : Java.Lang.Object
	{
		private readonly string _familyName;
		private readonly TypefaceStyle _style;

		private Typeface (string familyName, TypefaceStyle style)
		{
			_familyName = familyName;
			_style = style;
		}

		public static Typeface Default { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);

		public static Typeface DefaultBold { get; } = new Typeface ("sans-serif", TypefaceStyle.Bold);

		public static Typeface Create (string familyName, TypefaceStyle style)
		{
			return new Typeface (familyName ?? "sans-serif", style);
		}

		public override string ToString ()
		{
			return _familyName + " " + _style;
		}
	}
}
