/*
 * Extension methods on the UI Color type. The Adjust overloads all pass per-channel offsets to a
 * five-argument Adjust. Two formatters turn the float channels from GetRGBA into hex text.
 */
using Cymetra.UI;

namespace Cymetra
{
    public static partial class ColorExtensions
    {
        private static char[] hexDigits =
         { '0', '1', '2', '3', '4', '5', '6', '7',
         '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        public static Color Adjust(this Color color, int all)
        {
            // The same offset goes to red, green and blue, and alpha is left unchanged.
            return Adjust(color, all, all, all);
        }

        public static Color Adjust(this Color color, int red, int green, int blue)
        {
            return Adjust(color, red, green, blue, 0);
        }

        public static Color AdjustAlpha(this Color color, int alpha)
        {
            return Adjust(color, 0, 0, 0, alpha);
        }

        /// <summary>
        /// Alpha is dropped; each channel is scaled to 0-255 and written as two uppercase hex digits.
        /// </summary>
        public static string ToHex(this Color color)
        {
            float red, green, blue, alpha;
            color.GetRGBA(out red, out green, out blue, out alpha);

            // Math.Round rounds halves to even by default, so a channel of 0.5 gives 127.5, which
            // rounds to 128 and is written "80".
            return string.Format("{0:X2}{1:X2}{2:X2}", (int)System.Math.Round(red * 255), (int)System.Math.Round(green * 255), (int)System.Math.Round(blue * 255));
        }

        public static string ToCssString(this Color color)
        {
            float red, green, blue, alpha;
            color.GetRGBA(out red, out green, out blue, out alpha);

            // Only an alpha exactly equal to 1 gives the six-digit form. Channels are truncated
            // rather than rounded, so 0.5 gives 127, written in lowercase as "7f".
            if (alpha == 1)
            {
                return "#" + ((int)(red * 255)).ToString("x2") + ((int)(green * 255)).ToString("x2") + ((int)(blue * 255)).ToString("x2");
            }
            else
            {
                // Translucent colours put alpha first, giving #AARRGGBB.
                return "#" + ((int)(alpha * 255)).ToString("x2") + ((int)(red * 255)).ToString("x2") + ((int)(green * 255)).ToString("x2") + ((int)(blue * 255)).ToString("x2");
            }
        }
    }
}
