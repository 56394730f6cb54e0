/*
 * An image path for kiosk mode plus its parsed options.
 */
using Cyvetix.ContentParsers;

namespace Cyvetix.Folio.Api
{
	public class KioskImage
	{
		public string FullPath { get; set; }

		public OptionsList Options = new OptionsList();

		public KioskImage()
		{
		}
	}
}
