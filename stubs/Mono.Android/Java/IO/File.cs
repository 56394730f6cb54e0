// Stands in for the Android platform: Java.IO.File over System.IO paths.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		private readonly string _path;

		public File (string pathname)
		{
			_path = pathname ?? throw new System.ArgumentNullException (nameof (pathname));
		}

		public File (string parent, string child)
		{
			_path = string.IsNullOrEmpty (parent) ? child : System.IO.Path.Combine (parent, child.TrimStart ('/'));
		}

		public File (File parent, string child) : this (parent == null ? null : parent.Path, child)
		{
		}

		public string Path {
			get { return _path; }
		}

		public string AbsolutePath {
			get { return System.IO.Path.GetFullPath (_path); }
		}

		public string Name {
			get { return System.IO.Path.GetFileName (_path.TrimEnd ('/')); }
		}

		public bool Exists ()
		{
			return System.IO.File.Exists (_path) || System.IO.Directory.Exists (_path);
		}

		/// <summary>True only when the folder was created by this call, as in Java.</summary>
		public bool Mkdirs ()
		{
			if (Exists ())
				return false;
			try {
				System.IO.Directory.CreateDirectory (_path);
				return true;
			} catch (System.Exception) {
				return false;
			}
		}

		public override string ToString ()
		{
			return _path;
		}
	}
}
