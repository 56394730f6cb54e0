/*
 * Keeps the last seen device token in Settings and reports whether a newly passed token differs
 * from it. Subscribe and Unsubscribe only write trace messages.
 */
using System;

namespace Cymetra
{
	public static class PushNotifications
	{
		public static void
			Subscribe()
		{
			Tracing.Trace("Subscribed for notifications");
		}

		public static void
			Unsubscribe()
		{
			Tracing.Trace("Unsubscribed for notifications");
		}

		public static string CurrentDeviceToken
		{
			// The stored token is read with "" passed as the fallback.
			get { return (LoadFromSettings()); }
		}

		public static void
			EnsureDeviceRegistration(
			DeviceToken deviceToken,
			Action<bool> newTokenCallback = null)
		{
			var curDeviceTokenString = deviceToken.ToString();

			var prevDeviceToken = LoadFromSettings();

			var newTokenUsed = false;
			// An empty stored value, or any change, counts as new: the token is saved and the
			// callback receives true; otherwise it receives false.
			if (String.IsNullOrEmpty(prevDeviceToken) 
				|| (prevDeviceToken != curDeviceTokenString))
			{
				//Save this device token for the next time
				Tracing.Trace(String.Format("EnsureDeviceRegistration: {0}, {1}",
						curDeviceTokenString, curDeviceTokenString.Length));
				SaveToSettings(curDeviceTokenString);
				newTokenUsed = true;
			}

			if (newTokenCallback != null)
				newTokenCallback(newTokenUsed);
		}

		const string _deviceTokenSettingsKey = "DeviceToken";

		static string LoadFromSettings()
		{
			return (Settings.GetString(_deviceTokenSettingsKey, ""));
		}

		static void SaveToSettings(string deviceTokenString)
		{
			Settings.SetString(_deviceTokenSettingsKey, deviceTokenString);
		}

	}
}
