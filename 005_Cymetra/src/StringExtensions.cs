/*
 * Takes up to a given number of characters from the end or the start of a string. Null or empty
 * input returns an empty string, and a string shorter than the count is returned whole.
 */
using System;

namespace Cymetra
{
	internal static class StringExtensions
	{
		public static string Right (this string value, int length)
		{
			if (length < 0) {
				throw new ArgumentOutOfRangeException ("length", length, "length must be > 0");
			}

			if (length == 0) {
				return "";
			}

			if (string.IsNullOrEmpty (value)) {
				return "";
			}

			if (value.Length - length < 0) {
				return value;
			}

			// For "abcdef".Right(2), the substring starts at 6 - 2 = 4 and gives "ef".
			return value.Substring (value.Length - length);
		}

		public static string Left (this string value, int length)
		{
			if (length < 0) {
				throw new ArgumentOutOfRangeException ("length", length, "length must be > 0");
			}

			if (length == 0 || string.IsNullOrEmpty (value)) {
				return "";
			}

			if (value.Length <= length) {
				return value;
			}

			return value.Substring (0, length);
		}
	}
}
