using System.Globalization;

namespace Cymetra.UI
{
	/// <summary>
	/// A width and a height. A value type, so changing a copy leaves the original as it was;
	/// Empty is 0 by 0.
	/// </summary>
	public struct Size
	{
		#region Static

		public static readonly Size Empty = new Size (0f, 0f);

		#endregion

		#region Properties

		public float Width { get; set; }
		public float Height { get; set; }

		#endregion

		#region Constructors

		public Size (float width, float height)
		{
			Width = width;
			Height = height;
		}

		#endregion

		#region Operators and overrides

		public static bool operator == (Size a, Size b)
		{
			return a.Width == b.Width && a.Height == b.Height;
		}

		public static bool operator != (Size a, Size b)
		{
			return !(a == b);
		}

		public override bool Equals (object obj)
		{
			return obj is Size && this == (Size)obj;
		}

		public override int GetHashCode ()
		{
			return Width.GetHashCode () * 31 + Height.GetHashCode ();
		}

		/// <summary>
		/// "width,height" in the invariant culture, the form Parsing.TryParseSize reads.
		/// </summary>
		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "{0},{1}", Width, Height);
		}

		#endregion
	}
}
