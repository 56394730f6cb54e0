/*
 * Small string helpers for counts, identifiers and labels.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Cyvetix.Folio
{
    public static class Utility
    {
        public static string PluralizeCount(int count, string singularText, string pluralText)
        {
            // Only exactly 1 takes the singular: PluralizeCount(0, "item", "items") gives "0
            // items".
            if (count == 1)
            {
                return count + " " + singularText;
            }

            return count + " " + pluralText;
        }

        public static string StripNonAlphaNumericAndSpaces(string value, string defaultValue = "empty")
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            // Example: "My Deck 2!" becomes "my_deck_2". Null or empty input returns defaultValue
            // instead.
            var reg = new Regex("[^a-zA-Z0-9 ]");
            return reg.Replace(value, "").Replace(" ", "_").ToLower();
        }

        public static string Capitalize(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "";
            }

            // Only the first character is upper-cased and the rest is kept as it is, so "hello
            // World" gives "Hello World".
            return input.Substring(0, 1).ToUpper() + string.Join("", input.Substring(1));
        }
    }
}
