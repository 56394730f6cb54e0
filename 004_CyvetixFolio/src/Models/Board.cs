/*
 * A module item backed by a file. RootPath is the folder that holds FilePath, and FileContent
 * reads the file on first use and caches the text.
 */
using System.IO;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	public class Board : ModuleItem
	{
		string _content;

		// properties

		public string FilePath { get; set; }

		public bool IsHtml { get; set; }

		public string RootPath
		{
			get
			{
				if (!string.IsNullOrEmpty(FilePath))
				{
					var info = new FileInfo(FilePath);

					return info.Directory.FullName;
				}

				return "";
			}
		}

		public string FileContent
		{
			get
			{
				// An empty file leaves _content empty, so the file is read again on each access.
				if (string.IsNullOrEmpty(_content) && !string.IsNullOrEmpty(FilePath))
				{
					_content = File.ReadAllText(FilePath);
				}

				return _content;
			}
		}
	}
}
