// Stands in for the Android platform: java.util.zip over System.IO.Compression.
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip
{
	public class ZipEntry : Java.Lang.Object
	{
		internal ZipEntry (ZipArchiveEntry entry)
		{
			Name = entry.FullName;
			// Java may report -1 for an unknown size, but here the length is always given.
			Size = entry.Length;
		}

		public string Name { get; private set; }

		public long Size { get; private set; }

		public bool IsDirectory {
			get { return Name.EndsWith ("/"); }
		}
	}

	public class ZipFile : Java.Lang.Object
	{
		private readonly int _size;

		public ZipFile (string name)
		{
			using (var archive = System.IO.Compression.ZipFile.OpenRead (name))
				_size = archive.Entries.Count;
		}

		public int Size ()
		{
			return _size;
		}
	}

	/// <summary>Reads the entries of a zip one after the other; Read gives -1 at the end of an entry.</summary>
	public class ZipInputStream : Java.Lang.Object
	{
		private readonly ZipArchive _archive;
		private int _next;
		private Stream _current;

		public ZipInputStream (Stream input)
		{
			// Unlike Java's close, Close here leaves the underlying stream open because leaveOpen
			// is true.
			_archive = new ZipArchive (input, ZipArchiveMode.Read, true);
		}

		public ZipEntry NextEntry {
			get {
				CloseEntry ();
				if (_next >= _archive.Entries.Count)
					return null;
				var entry = _archive.Entries [_next++];
				_current = entry.Open ();
				return new ZipEntry (entry);
			}
		}

		public int Read (byte[] buffer, int offset, int length)
		{
			int n = _current == null ? 0 : _current.Read (buffer, offset, length);
			return n == 0 ? -1 : n;
		}

		public void CloseEntry ()
		{
			if (_current != null) {
				_current.Dispose ();
				_current = null;
			}
		}

		public void Close ()
		{
			CloseEntry ();
			_archive.Dispose ();
		}
	}
}
