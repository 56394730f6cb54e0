/*
 * Supplies the missing-page placeholder image, either freshly loaded on each call or loaded once
 * and cached in a static field.
 */
using Cymetra.UI;

namespace Cymetra.Viewer
{
	public static class Defaults
	{
		private static Image	_missingPage;

		public static Image MissingPageUncached
		{
			get {
				return Image.FromFile ("Images/missing.jpg");
			}
		}
		
		public static Image MissingPage
		{
			get {
				
				if (_missingPage == null)
					_missingPage = Image.FromFile ("Images/missing.jpg");
					
				return _missingPage; 
			}
		}
	}
}
