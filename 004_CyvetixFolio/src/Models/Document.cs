using System;
using System.IO;

using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	/// <summary>
	/// A PDF whose pages are rendered into the folder named after it plus "r": for "a.pdf" page 2
	/// the images are "a.pdfr/a.pdf2.jpg" and "a.pdfr/a.pdf-thumb2.jpg". FilePath is either the
	/// PDF or, once ripped, that folder.
	/// </summary>
	public class Document : ModuleItem
	{
		int _pageCount = -1;

		public string Group { get; set; }

		public string FilePath { get; set; }

		public string Url { get; set; }

		public bool IsRipped { get; set; }

		string RenderFolder
		{
			get { return File.Exists(FilePath) ? FilePath + "r" : FilePath; }
		}

		string RenderName
		{
			get { return Path.GetFileNameWithoutExtension(FilePath) + ".pdf"; }
		}

		/// <summary>
		/// Counted once: the pages of the PDF, or the rendered pages in the folder once ripped.
		/// </summary>
		public int PageCount
		{
			get
			{
				if (_pageCount < 0)
				{
					if (File.Exists(FilePath))
					{
						using (var pdf = Cymetra.Services.Pdf.Document.FromFile(FilePath))
							_pageCount = pdf != null ? pdf.PageCount : 0;
					}
					else
					{
						_pageCount = 0;
						while (File.Exists(GetImagePath(ImagePathType.Source, (_pageCount + 1).ToString())))
							_pageCount++;
					}
				}

				return _pageCount;
			}
		}

		/// <summary>
		/// The position is the page number, from 1.
		/// </summary>
		public override string GetImagePath(ImagePathType type, string position)
		{
			if (type == ImagePathType.Progressive || type == ImagePathType.Thumbnail)
				return RenderFolder + "/" + RenderName + "-thumb" + position + ".jpg";

			return RenderFolder + "/" + RenderName + position + ".jpg";
		}
	}
}
