/*
 * Describes a time span as past-tense text using only its largest nonzero component. For example,
 * 1 day 5 hours reads "1 day ago", 45 seconds reads "< 1 minute ago", and zero or negative spans
 * read "just now".
 */
using System;
using System.Text;

namespace Cymetra
{
	public static class TimeSpanExtensions
	{
		public static string ToPrettyFormat (this TimeSpan span)
		{
			StringBuilder result = new StringBuilder ();

			if (span.Days > 0) {
				result.AppendFormat ("{0} day{1} ago", span.Days, span.Days > 1 ? "s" : string.Empty);
			} 
			else if (span.Hours > 0) {
				result.AppendFormat ("{0} hour{1} ago", span.Hours, span.Hours > 1 ? "s" : string.Empty);
			} 
			else if (span.Minutes > 0) {
				result.AppendFormat ("{0} minute{1} ago", span.Minutes, span.Minutes > 1 ? "s" : string.Empty);
			}
			else if (span.Seconds > 30) {
				result.Append ("< 1 minute ago");
			} 
			else {
				result.Append ("just now");
			}

			return result.ToString ();
		}
	}
}
