using System;

using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Models
{
	/// <summary>
	/// One image of a gallery; every position gives the same image.
	/// </summary>
	public class GalleryImage : ModuleItem
	{
		public string ImagePath { get; set; }

		public string Group { get; set; }

		/// <summary>
		/// The progressive path follows the viewer's naming, e.g. "a.jpg" gives
		/// "a.jpg.progressive".
		/// </summary>
		public override string GetImagePath(ImagePathType type, string position)
		{
			switch (type)
			{
				case ImagePathType.Thumbnail:
					return ThumbPath;
				case ImagePathType.Progressive:
					return ImagePath + ".progressive";
				default:
					return ImagePath;
			}
		}
	}
}
