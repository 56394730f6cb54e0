/*
 * Plain property bag for a view's background images, colour, alpha values, icon and internal title
 * and subtitle; the constructor sets nothing, so references start null.
 */
using Cymetra.UI;

namespace Cyvetix.Folio.Api
{
	public class ViewSettings
	{
		public Image BackgroundImageLandscape {
			get;
			set;
		}

		public Image BackgroundImagePortrait {
			get;
			set;
		}

		public Color BackgroundColor {
			get;
			set;
		}

		public float BackgroundAlpha {
			get;
			set;
		}

		public float ContentAlpha {
			get;
			set;
		}

		public Image Icon {
			get;
			set;
		}

		internal string SubTitle {
			get;
			set;
		}

		internal string Title {
			get;
			set;
		}

		public ViewSettings ()
		{
		}
	}
}
