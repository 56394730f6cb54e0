/*
 * Hold user settings with an authentication block and forms settings. The constructor creates both
 * nested objects, so they are present on every new instance.
 */
using System.Collections.Generic;

namespace Cyvetix.Folio.Api
{
	public class UserSettingsAuthentication
	{
		public bool Enabled {
			get;
			set;
		}
		public string Url {
			get;
			set;
		}
		public string SuccessContains {
			get;
			set;
		}
		public List<string> BypassUsernames {
			get;
			private set;
		}

		public UserSettingsAuthentication()
			: base()
		{
			// Callers cannot replace the bypass list, so they add usernames to this list in place.
			BypassUsernames = new List<string>();
		}
	}

	public class UserSettings
	{
		public bool Enabled {
			get;
			set;
		}

		public UserSettingsAuthentication Authentication {
			get;
			private set;
		}

		public FormsSettings FormsSettings {
			get;
			private set;
		}

		public UserSettings()
			: base()
		{
			Enabled = false;
			Authentication = new UserSettingsAuthentication();
			FormsSettings = new FormsSettings();
		}
	}
}
