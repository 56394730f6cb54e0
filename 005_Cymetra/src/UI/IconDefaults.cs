/*
 * Holds a process-wide icon style setting, which starts as IconStyle.Normal until it is
 * reassigned.
 */
namespace Cymetra.UI
{
	public class IconDefaults
	{
		public static IconStyle Style { get; set; }

		static IconDefaults ()
		{
			Style = IconStyle.Normal;
		}
	}
}
