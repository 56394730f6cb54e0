// Stands in for the Android platform: java.io.FileOutputStream over a .NET file stream.
using System.IO;

namespace Java.IO
{
	public class FileOutputStream : Java.Lang.Object
	{
		private readonly FileStream _stream;

		public FileOutputStream (string name)
		{
			_stream = new FileStream (name, FileMode.Create, FileAccess.Write);
		}

		public void Write (byte[] buffer, int offset, int count)
		{
			_stream.Write (buffer, offset, count);
		}

		public void Flush ()
		{
			_stream.Flush ();
		}

		public void Close ()
		{
			_stream.Dispose ();
		}
	}
}
