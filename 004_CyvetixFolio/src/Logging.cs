/*
 * Wraps Loggr events so each post is enriched with app details, and provides static factories for
 * plain, exception, debug and trace events. Post sends nothing when the log key or the API key is
 * blank. Otherwise it fills in the user when absent, sets source "and", tags the app version and
 * passes the device IP to GeoIP. Events tagged error are posted synchronously, with an HTML report
 * of device, push token, shell config, packager messages, content diagnostics and installed
 * packages placed before their data.
 */
using System;
using System.Linq;
using Cyvetix.ContentParsers;
using Cymetra.And.Packaging;
using Cymetra.Loggr;

namespace Cyvetix.Folio
{
	public class LoggingEventWrapper : FluentEventBase<LoggingEventWrapper>
	{
		public override LoggingEventWrapper Post(bool Async)
		{
			// With either key blank the event is dropped, and this is still returned for chaining.
			if (string.IsNullOrWhiteSpace(Config.LogKey) || string.IsNullOrWhiteSpace(Config.ApiKey))
			{
				return this;
			}

			if (string.IsNullOrEmpty(Event.User))
			{
				User(GetUser().ToLower());
			}

			Source("and");

			// The version becomes one tag string; for example, version 3.2.17 gives "maj3 min2
			// build17".
			AddTags(
				"maj" + AppManager.Config.Version.Major +
				" min" + AppManager.Config.Version.Minor +
				" build" + AppManager.Config.Version.Build
			);

			GeoIP(Cymetra.Device.IP.ToString());

			if (Event.Tags.Contains("error"))
			{
				// Error events override the caller's Async flag and are always posted
				// synchronously.
				Async = false;

				var data = "";
				data += string.Format("<b>Device</b>: {0} on {1}<br>", Cymetra.Device.SoftwareVersion, Cymetra.Device.Version);
				data += string.Format("<b>Token</b>: {0}<br>", Cymetra.PushNotifications.CurrentDeviceToken);

				data += "<b>Config Settings:</b><br>";
				data = data + "Shell server: " + AppManager.Config.ShellPackageServer + "<br>";
				data = data + "Shell id: " + AppManager.Config.ShellPackageKey + "<br>";
				data = data + "Shell require wifi: " + (AppManager.Config.ShellRequiresWifi ? "true" : "false") + "<br>";
				data = data + "Shell auto update: " + (AppManager.Config.ShellAutoUpdate ? "true" : "false") + "<br>";
				data = data + "Shell auto update check server: " + (AppManager.Config.ShellAutoUpdateCheckServer ? "true" : "false") + "<br>";

				if (AppManager.Packages.CurrentMessageLog != null)
				{
					data += "<b>Packager Messages:</b><br>" + string.Join("<br>", AppManager.Packages.CurrentMessageLog.ToArray()) + "<br>";
				}

				data += "<b>Content Diagnostics:</b><br>" + string.Join("<br>", (from i in AppManager.Content.Diagnostics.Items select i.ToString()).ToArray()) + "<br>";
				data += "<b>Installed Packages:</b><br>" + string.Join("<br>", (from i in AppManager.Packages.Installed select i.Id + " " + i.Version).ToArray()) + "<br><br>";
				// The event's own data comes after the generated report, not before it.
				data += Event.Data;

				DataType(Cymetra.Loggr.DataType.Html);
				Data(data);
			}

			return base.Post(Async);
		}

		public static string GetUser()
		{
			// Falls back from the user name to the email value and then to "unknown", so the
			// result is never empty; Post lowercases it.
			var user = AppManager.Users.CurrentUser.UserName;

			if (string.IsNullOrEmpty(user))
			{
				user = GetUserEmail();

				if (string.IsNullOrEmpty(user))
				{
					user = "unknown";
				}
			}

			return user;
		}

		public static string GetUserEmail()
		{
			return AppManager.Users.CurrentUser.GetValue("email");
		}
	}


	public static class Logging
	{
		static Logging()
		{
		}


		private static void HandleReachabilityChanged(object sender, EventArgs e)
		{
		}


		public static void FlushEvents()
		{
			new LogClient().FlushEvents();
		}

		public static LoggingEventWrapper NewEvent()
		{
			return Events.Create<LoggingEventWrapper>();
		}

		public static LoggingEventWrapper NewExceptionEvent(Exception ex)
		{
			return Events.CreateFromException<LoggingEventWrapper>(ex);
		}

		public static LoggingEventWrapper NewExceptionEvent(Exception ex, object variable)
		{
			return Events.CreateFromException<LoggingEventWrapper>(ex, variable);
		}


		public static LoggingEventWrapper NewDebugEvent()
		{
			// The debug and trace factories differ only in their tags. The variable overloads also
			// attach the given variable and pass depth through when it is supplied.
			return Cymetra.Loggr.Events.Create<LoggingEventWrapper>().Tags("debug");
		}

		public static LoggingEventWrapper NewTraceEvent()
		{
			return Cymetra.Loggr.Events.Create<LoggingEventWrapper>().Tags("trace");
		}

		public static LoggingEventWrapper NewTraceEvent(object variable)
		{
			return Cymetra.Loggr.Events.CreateFromVariable<LoggingEventWrapper>(variable).Tags("trace variable");
		}

		public static LoggingEventWrapper NewTraceEvent(object variable, int depth)
		{
			return Cymetra.Loggr.Events.CreateFromVariable<LoggingEventWrapper>(variable, depth).Tags("trace variable");
		}


		/// <summary>
		/// Reports the action under the same user fallback that Post uses, together with the
		/// current user's email value.
		/// </summary>
		public static void TrackUserAction(string action)
		{
			Users.TrackUser(LoggingEventWrapper.GetUser(), LoggingEventWrapper.GetUserEmail(), action);
		}
	}
}
