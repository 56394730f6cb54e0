/*
 * A module item shown through a single image path, with static thumbnail sizes set once in the
 * static constructor.
 */
using Cyvetix.Folio.Api;
using Cymetra.UI;

namespace Cyvetix.Folio.Models
{
    public class Slide : ModuleItem
    {
		// properties
		
		public static Size ThumbnailSize;
		public static Size ThumbnailSizeCached;

        public string ImagePath { get; set; }

		// class constructor

		static Slide()
		{
			ThumbnailSize = new Size(370, 240);
			ThumbnailSizeCached = new Size(320, 230);
		}

        /// <summary>
        /// Ignores type and position and always returns ImagePath.
        /// </summary>
        public override string GetImagePath(ImagePathType type, string position)
        {
            return ImagePath;
        }
    }
}
