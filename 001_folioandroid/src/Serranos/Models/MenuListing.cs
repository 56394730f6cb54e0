using System.Collections.Generic;
using System.Linq;

namespace Serranos.Models
{
	public enum ImageUrlType
	{
		Image
	}

	public class ImageUrl
	{
		public ImageUrlType Type { get; set; }

		/// <summary>
		/// An http:// address, or a path relative to the content folder.
		/// </summary>
		public string Url { get; set; }
	}

	/// <summary>
	/// One dish of a menu; the order list keeps dishes by Uid.
	/// </summary>
	public class MenuListing
	{
		public string Uid { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// May hold HTML tags.
		/// </summary>
		public string Description { get; set; }

		public string Price { get; set; }

		public string PriceForDisplay { get; set; }

		public List<ImageUrl> Images { get; } = new List<ImageUrl> ();

		/// <summary>
		/// The first image of the type, or null.
		/// </summary>
		public ImageUrl FindImage (ImageUrlType type)
		{
			return Images.FirstOrDefault (i => i.Type == type);
		}
	}
}
