using System;
using System.IO;
using PDFtoImage;

namespace Cymetra.Services.Pdf
{
	/// <summary>
	/// A PDF file read into memory and rendered page by page with PDFium (through PDFtoImage).
	/// Pages are numbered from 1.
	/// </summary>
	public class Document : IDisposable
	{
		#region Private fields

		// PDFium is not thread-safe, so all documents render one at a time.
		private static readonly object _pdfiumLock = new object ();

		private byte[] _data;

		#endregion

		#region Properties

		public int PageCount { get; private set; }

		#endregion

		#region Constructors

		Document (byte[] data, int pageCount)
		{
			_data = data;
			PageCount = pageCount;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Null when the file is missing or is no readable PDF.
		/// </summary>
		public static Document FromFile (string path)
		{
			if (string.IsNullOrEmpty (path) || !File.Exists (path))
				return null;

			try {
				byte[] data = File.ReadAllBytes (path);
				int count;
				lock (_pdfiumLock) {
					count = Conversion.GetPageCount (data);
				}
				return new Document (data, count);
			} catch (Exception ex) {
				Tracing.TraceException (ex, "Cannot open PDF: " + path);
				return null;
			}
		}

		/// <param name="pageNumber">1 to PageCount</param>
		public DocumentPage GetPage (int pageNumber)
		{
			if (_data == null)
				throw new ObjectDisposedException ("Document");
			if (pageNumber < 1 || pageNumber > PageCount)
				throw new ArgumentOutOfRangeException ("pageNumber", pageNumber, string.Format ("The document has pages 1 to {0}", PageCount));

			return new DocumentPage (this, pageNumber);
		}

		/// <summary>
		/// The page as PNG data, width pixels wide with its own aspect ratio; null when it fails.
		/// </summary>
		internal byte[] RenderPng (int pageNumber, int width)
		{
			byte[] data = _data;
			if (data == null)
				return null;

			try {
				using (var stream = new MemoryStream ()) {
					lock (_pdfiumLock) {
						Conversion.SavePng (stream, data, pageNumber - 1, null, new RenderOptions (Width: width, WithAspectRatio: true));
					}
					return stream.ToArray ();
				}
			} catch (Exception ex) {
				Tracing.TraceException (ex, "Cannot render PDF page " + pageNumber);
				return null;
			}
		}

		public void Dispose ()
		{
			_data = null;
		}

		#endregion
	}
}
