// Stands in for the Android platform: a URI as given.
namespace Android.Net
{
	public class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		private readonly string _text;

		private Uri (string text)
		{
			_text = text;
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public static Uri FromFile (Java.IO.File file)
		{
			return new Uri ("file://" + file.AbsolutePath);
		}

		public override string ToString ()
		{
			return _text;
		}
	}
}
