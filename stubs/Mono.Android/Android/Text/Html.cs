// Stands in for the Android platform: HTML turned into styled text; the device shows only the text, so tags are dropped and entities decoded.
using System.Net;
using System.Text.RegularExpressions;

namespace Java.Lang
{
	/// <summary>Text a view can show; its ToString is the plain text.</summary>
	public interface ICharSequence
	{
	}
}

namespace Android.Text
{
	public interface ISpanned : Java.Lang.ICharSequence
	{
	}

	public static class Html
	{
		public static ISpanned FromHtml (string source)
		{
			string text = Regex.Replace (source ?? "", "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
			return new Spanned (WebUtility.HtmlDecode (Regex.Replace (text, "<[^>]*>", "")));
		}

		private sealed class Spanned : Java.Lang.Object, ISpanned
		{
			private readonly string _text;

			public Spanned (string text)
			{
				_text = text;
			}

			public override string ToString ()
			{
				return _text;
			}
		}
	}
}
