using System.Globalization;

namespace Cymetra.UI
{
	/// <summary>
	/// A frame: position and size. A class, so a field of this type may be null; == compares the
	/// four values. Empty gives a new zero frame on each read, so changing it affects no one else.
	/// </summary>
	public class Rectangle
	{
		#region Static

		public static Rectangle Empty {
			get {
				return new Rectangle (0f, 0f, 0f, 0f);
			}
		}

		#endregion

		#region Properties

		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }

		public Size Size {
			get {
				return new Size (Width, Height);
			}
		}

		#endregion

		#region Constructors

		public Rectangle (float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public Rectangle (Point location, Size size)
			: this (location.X, location.Y, size.Width, size.Height)
		{
		}

		#endregion

		#region Operators and overrides

		public static bool operator == (Rectangle a, Rectangle b)
		{
			if (ReferenceEquals (a, b))
				return true;
			if (ReferenceEquals (a, null) || ReferenceEquals (b, null))
				return false;
			return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;
		}

		public static bool operator != (Rectangle a, Rectangle b)
		{
			return !(a == b);
		}

		public override bool Equals (object obj)
		{
			return this == (obj as Rectangle);
		}

		public override int GetHashCode ()
		{
			return ((X.GetHashCode () * 31 + Y.GetHashCode ()) * 31 + Width.GetHashCode ()) * 31 + Height.GetHashCode ();
		}

		/// <summary>
		/// "x,y,width,height" in the invariant culture, the form Parsing.TryParseFrame reads.
		/// </summary>
		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "{0},{1},{2},{3}", X, Y, Width, Height);
		}

		#endregion
	}
}
