/*
 * Holds a button's enabled flag, integer tag and width as plain settable properties.
 */
using Android.Widget;

namespace Cymetra.UI
{
	public class Button
	{
		public bool IsEnabled { get; set; }
		public int Tag { get; set; }
		public double Width { get; set; }

		public Button ()
		{
		}
	}
}
