/*
 * Converts attribute strings, such as those in layout markup, into alignments, sizes, frames and
 * colors. Each parser has an overload that takes a fallback, and the one-argument overload
 * supplies a fixed fallback. The fallback is returned when the input is empty or has the wrong
 * shape. A null string throws, because each method reads its Length first.
 */
using System;
using Cymetra.UI;
using System.Globalization;

namespace Cymetra
{
	public static class Parsing
	{


		public static HorizontalAlignment
			TryParseHorizontalAlignment(string alignRef)
		{
			return (TryParseHorizontalAlignment(alignRef, HorizontalAlignment.Center));
		}

		public static HorizontalAlignment
			TryParseHorizontalAlignment(string alignRef, HorizontalAlignment def)
		{
			var def2 = def;
			if (alignRef.Length == 0)
				return (def2);

			// Matching ignores case, so "LEFT" and "Left" both give Left; any other word returns
			// the default.
			var s = alignRef.ToLower();
			switch (s)
			{
				case "left": return (HorizontalAlignment.Left);
				case "right": return (HorizontalAlignment.Right);
				case "center": return (HorizontalAlignment.Center);
				default: return (def2);
			}
		}

		public static VerticalAlignment
			TryParseVerticalAlignment(string alignRef)
		{
			return (TryParseVerticalAlignment(alignRef, VerticalAlignment.Middle));
		}

		public static VerticalAlignment
			TryParseVerticalAlignment(string alignRef, VerticalAlignment def)
		{
			var def2 = def;
			if (alignRef.Length == 0)
				return (def2);

			// This follows the same rule as the horizontal parser: case is ignored and unknown
			// words give the default.
			var s = alignRef.ToLower();
			switch (s)
			{
				case "top": return (VerticalAlignment.Top);
				case "bottom": return (VerticalAlignment.Bottom);
				case "middle": return (VerticalAlignment.Middle);
				default: return (def2);
			}
		}

		public static Cymetra.UI.Size
			TryParseSize(string sizeRef)
		{
			return (TryParseSize(sizeRef, Cymetra.UI.Size.Empty));
		}

		public static Cymetra.UI.Size
			TryParseSize(string sizeRef, Cymetra.UI.Size def)
		{
			var def2 = def;
			if (sizeRef.Length == 0)
				return (def2);

			//Example
			//<Label size="50,60" text="No Results" />
			var values = sizeRef.Split(new char[]
            {
            	','
            }, StringSplitOptions.RemoveEmptyEntries);
			// Empty parts are dropped first, so "50,,60" still yields two values. A part that is
			// not a number becomes 0, because float.TryParse writes 0 on failure; "abc,60" gives
			// width 0 and height 60.
			if (values.Length == 2)
			{
				float width;
				// The numbers are parsed with the current culture's number format.
				float.TryParse(values[0], out width);

				float height;
				float.TryParse(values[1], out height);

				return (new
					Cymetra.UI.Size(width, height));
			}

			return (def2);
		}

		public static Cymetra.UI.Rectangle
			TryParseFrame(string frameRef)
		{
			return (TryParseFrame(frameRef, Cymetra.UI.Rectangle.Empty));
		}

		public static Cymetra.UI.Rectangle
			TryParseFrame(string frameRef, Cymetra.UI.Rectangle def)
		{
			var def2 = def;
			if (frameRef.Length == 0)
				return (def2);

			var values = frameRef.Split(new char[]
            {
            	','
            }, StringSplitOptions.RemoveEmptyEntries);
			// Exactly four parts are read, in the order x, y, width, height, as in "10,20,100,50".
			// Any other count returns the default.
			if (values.Length == 4)
			{
				float x;
				float.TryParse(values[0], out x);

				float y;
				float.TryParse(values[1], out y);

				float width;
				float.TryParse(values[2], out width);

				float height;
				float.TryParse(values[3], out height);

				return (new
					Cymetra.UI.Rectangle(x, y, width, height));
			}

			return (def2);
		}

		public static Color TryParseColor(string colorRef, Color def)
		{
			var def2 = def;
			if (colorRef.Length == 0)
				return (def2);

			// Each hex form is normalized to eight digits in AARRGGBB order, with alpha first.
			if (colorRef[0] == '#')
			{
				var hexText = "";
				switch (colorRef.Length)
				{
					// Six digits get an opaque "ff" alpha, so "#336699" becomes "ff336699".
					case 7:
						hexText = colorRef.Replace("#", "ff");
						break;

					case 4:
						// Each digit is doubled, e.g. "#abc" gives "ffaabbcc".
						hexText = (string)("ff" + colorRef[1] + colorRef[1] + colorRef[2] + colorRef[2] + colorRef[3] + colorRef[3]);
						break;

					// Eight digits already carry the alpha.
					case 9:
						hexText = colorRef.Replace("#", "");
						break;
				}

				// Any other length leaves hexText empty and int.Parse throws FormatException, as
				// it does for non-hex digits. For "ff336699" the masks give R 0x33, G 0x66, B
				// 0x99, A 0xff.
				var hex = int.Parse(hexText, NumberStyles.HexNumber);
				return (Color.FromRGBA(
						(byte)((hex & 0x00ff0000) >> 16),
						(byte)((hex & 0x0000ff00) >> 8),
						(byte)((hex & 0x000000ff) >> 0),
						(byte)((hex & 0xff000000) >> 24)));
			}
			else
			{
				var components = colorRef.Split(new char[]
				                                {
					','
				                                }, StringSplitOptions.RemoveEmptyEntries);
				// The comma form is "r,g,b" or "r,g,b,a"; alpha stays 255 when only three parts
				// are given.
				if (components.Length == 3 || components.Length == 4)
				{
					//Check for rgb
					int r;
					int g;
					int b;
					var a = 0xff;
					if (int.TryParse(components[0], out r)
						&& int.TryParse(components[1], out g)
						&& int.TryParse(components[2], out b))
					{
						// If the fourth part is not a number, TryParse sets a to 0.
						if (components.Length == 4)
							int.TryParse(components[3], out a);

						return (Color.FromRGBA(r, g, b, a));
					}
				}
			}

			// This is reached when the comma form has the wrong count or a non-numeric r, g or b.
			return (def2);
		}

	}
}
