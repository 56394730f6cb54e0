namespace Cymetra.Network
{
	/// <summary>
	/// Thin pass-through to System.Net.WebUtility, kept so callers use the Cymetra.Network
	/// namespace.
	/// </summary>
	public static class WebUtility
	{
		public static string UrlEncode(string data)
		{
			return System.Net.WebUtility.UrlEncode(data);
		}

		public static string UrlDecode(string data)
		{
			return System.Net.WebUtility.UrlDecode(data);
		}

		public static string HtmlEncode(string data)
		{
			return System.Net.WebUtility.HtmlEncode(data);
		}

		public static string HtmlDecode(string data)
		{
			return System.Net.WebUtility.HtmlDecode(data);
		}
	}
}
