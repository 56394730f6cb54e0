/*
 * Reads and writes typed values in the app's default shared preferences, getting the preferences
 * object through App.Current on every call. Each setter opens an editor and commits it at once, so
 * the value is stored before the setter returns.
 */
using System;

using Android.Content;
using Android.Preferences;

namespace Cymetra
{
	/// <summary>
	/// String, int and bool values kept in the app's default shared preferences.
	/// </summary>
	public static class Settings
	{
		private static ISharedPreferences Preferences {
			get {
				return PreferenceManager.GetDefaultSharedPreferences (App.Current);
			}
		}

		public static string GetString (string key, string defaultValue)
		{
			// The default is returned when the key is absent.
			return Preferences.GetString (key, defaultValue);
		}

		public static void SetString (string key, string value)
		{
			Preferences.Edit ().PutString (key, value).Commit ();
		}

		public static int GetInt (string key, int defaultValue)
		{
			return Preferences.GetInt (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			Preferences.Edit ().PutInt (key, value).Commit ();
		}

		public static bool GetBool (string key, bool defaultValue)
		{
			return Preferences.GetBoolean (key, defaultValue);
		}

		public static void SetBool (string key, bool value)
		{
			Preferences.Edit ().PutBoolean (key, value).Commit ();
		}
	}
}
