// Stands in for the Android platform: the app's assets, read from the Assets/ folder its build copied.
using System;
using System.IO;
using System.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
	public sealed class AssetManager : Java.Lang.Object
	{
		private static string Root {
			get { return Path.Combine (AppRuntime.AppDirectory, "Assets"); }
		}

		public Stream Open (string fileName)
		{
			return File.OpenRead (Path.Combine (Root, fileName.TrimStart ('/')));
		}

		/// <summary>The names of the files and folders in an asset folder ("" for the top); empty if none.</summary>
		public string[] List (string path)
		{
			string dir = Path.Combine (Root, (path ?? "").TrimStart ('/'));
			if (!Directory.Exists (dir))
				return new string[0];
			return Directory.GetFileSystemEntries (dir)
				.Select (Path.GetFileName)
				.Where (n => n != ".gitkeep")
				.OrderBy (n => n, StringComparer.Ordinal)
				.ToArray ();
		}
	}
}
