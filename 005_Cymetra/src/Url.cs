using System;

namespace Cymetra
{
	/// <summary>
	/// An absolute URL; ToString gives its text.
	/// </summary>
	public class Url
	{
		private readonly Uri _uri;

		private Url (Uri uri)
		{
			_uri = uri;
		}

		/// <summary>
		/// The file:// URL of a local file.
		/// </summary>
		public static Url FromFilename (string filename)
		{
			return new Url (new Uri (System.IO.Path.GetFullPath (filename)));
		}

		public override string ToString ()
		{
			return _uri.AbsoluteUri;
		}
	}
}
