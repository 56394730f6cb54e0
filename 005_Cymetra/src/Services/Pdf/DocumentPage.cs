using System;
using Cymetra.UI;

namespace Cymetra.Services.Pdf
{
	/// <summary>
	/// One page of a Document, from Document.GetPage.
	/// </summary>
	public class DocumentPage
	{
		#region Private fields

		private readonly Document _document;
		private readonly int _pageNumber;

		#endregion

		#region Constructors

		internal DocumentPage (Document document, int pageNumber)
		{
			_document = document;
			_pageNumber = pageNumber;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The page rendered width pixels wide (rounded), keeping its aspect ratio; null when it
		/// cannot be rendered, for example after the document was disposed.
		/// </summary>
		public Image AsImage (float width)
		{
			byte[] png = _document.RenderPng (_pageNumber, Math.Max (1, (int)Math.Round (width)));
			return png == null ? null : Image.FromByteArray (png);
		}

		#endregion
	}
}
