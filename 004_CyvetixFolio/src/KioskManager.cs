/*
 * Gives static access to kiosk settings stored through Cymetra.Settings: kiosk mode (default
 * false), screensaver timeout (default 30) and screensaver speed (default 20). Setting the mode or
 * the timeout raises KioskModeChanged, while setting the speed raises no event. Init does nothing,
 * and every orientation is reported as supported.
 */
using Cyvetix.Folio;

namespace Cyvetix.Folio
{
	public static class KioskManager
	{
		public static void Init()
		{
		}

		public static bool InKioskMode 
		{ 
			get
			{
				return Cymetra.Settings.GetBool("InKioskMode", false);
			}
			set
			{
				Cymetra.Settings.SetBool("InKioskMode", value);
				AppManager.Events.FireKioskModeChanged();
			}
		}

		public static int ScreensaverTimeout
		{ 
			get
			{
				return Cymetra.Settings.GetInt("KioskTimeout", 30);
			}
			set
			{
				Cymetra.Settings.SetInt("KioskTimeout", value);
				AppManager.Events.FireKioskModeChanged();
			}
		}

		public static int ScreensaverSpeed
		{ 
			get
			{
				return Cymetra.Settings.GetInt("KioskSpeed", 20);
			}
			set
			{
				Cymetra.Settings.SetInt("KioskSpeed", value);
			}
		}

		public static bool DoesSupportOrientation(Cymetra.Orientation orientation)
		{
			return true;
		}
	}
}
