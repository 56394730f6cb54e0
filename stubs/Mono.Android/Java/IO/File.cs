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

		public string AbsolutePath {
			// GetFullPath also collapses "..", unlike Java's getAbsolutePath.
			get { return System.IO.Path.GetFullPath (_path); }
		}

		public override string ToString ()
		{
			return _path;
		}
	}
}
