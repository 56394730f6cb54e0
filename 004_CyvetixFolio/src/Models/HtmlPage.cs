using System;
using System.IO;

using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	/// <summary>
	/// An HTML page shown from its root folder; with no root given, the page's own folder is used.
	/// </summary>
	public class HtmlPage : ModuleItem
	{
		string _rootPath;

		public string HtmlPath { get; set; }

		public string RootPath
		{
			get
			{
				if (string.IsNullOrEmpty(_rootPath) && !string.IsNullOrEmpty(HtmlPath))
				{
					var info = new FileInfo(HtmlPath);

					return info.Directory.FullName + "/";
				}

				return _rootPath ?? "";
			}
			set { _rootPath = value; }
		}
	}
}
