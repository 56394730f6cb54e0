using System;

namespace Cymetra
{
	/// <summary>
	/// A dotted version such as "2.1.40"; missing or non-numeric parts read as 0.
	/// </summary>
	public class VersionInfo
	{
		public int Major { get; private set; }
		public int Minor { get; private set; }
		public int Build { get; private set; }

		public VersionInfo (string version)
		{
			var parts = (version ?? "").Split ('.');
			Major = Part (parts, 0);
			Minor = Part (parts, 1);
			Build = Part (parts, 2);
		}

		private static int Part (string[] parts, int index)
		{
			int value;
			return index < parts.Length && int.TryParse (parts [index], out value) ? value : 0;
		}

		/// <summary>
		/// The version name of the app's package.
		/// </summary>
		public static VersionInfo FromAppBundle ()
		{
			return new VersionInfo (Device.SoftwareVersion);
		}
	}
}
