// Replaces the client of the outside Loggr logging service: each posted event (text, tags, user,
// data) and each tracked user action is written as one JSON line to a local file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace Cymetra.Loggr
{
	public enum DataType
	{
		Plaintext,
		Html
	}

	/// <summary>
	/// The keys of the log, and where this replacement writes it: EventsFile, else the
	/// LOGGR_EVENTS_FILE environment variable, else ~/.loggr/events.log.
	/// </summary>
	public class Config
	{
		public static string LogKey { get; set; }
		public static string ApiKey { get; set; }
		public static bool EnableDisconnected { get; set; }
		public static string EventsFile { get; set; }

		internal static string File {
			get {
				return EventsFile
					?? Environment.GetEnvironmentVariable ("LOGGR_EVENTS_FILE")
					?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".loggr", "events.log");
			}
		}

		private static readonly object _lock = new object ();

		internal static void Write (object record)
		{
			lock (_lock) {
				Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (File)));
				System.IO.File.AppendAllText (File, JsonSerializer.Serialize (record) + "\n");
			}
		}
	}

	public class Event
	{
		public string Text { get; set; }
		public List<string> Tags { get; private set; } = new List<string> ();
		public string User { get; set; }
		public string Source { get; set; }
		public string GeoIP { get; set; }
		public string Data { get; set; }
		public DataType DataType { get; set; }
	}

	/// <summary>
	/// An event built by chained calls and written by Post. Tags are given as one string of
	/// space-separated tags.
	/// </summary>
	public class FluentEventBase<T> where T : FluentEventBase<T>
	{
		/// <summary>
		/// Subclasses read the log keys as Config.
		/// </summary>
		protected class Config : Loggr.Config
		{
		}

		public Event Event { get; private set; } = new Event ();

		public T Text (string text)
		{
			Event.Text = text;
			return (T)this;
		}

		public T Tags (string tags)
		{
			Event.Tags.Clear ();
			return AddTags (tags);
		}

		public T AddTags (string tags)
		{
			Event.Tags.AddRange ((tags ?? "").Split (new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
			return (T)this;
		}

		public T User (string user)
		{
			Event.User = user;
			return (T)this;
		}

		public T Source (string source)
		{
			Event.Source = source;
			return (T)this;
		}

		public T GeoIP (string ip)
		{
			Event.GeoIP = ip;
			return (T)this;
		}

		public T Data (string data)
		{
			Event.Data = data;
			return (T)this;
		}

		public T DataType (DataType dataType)
		{
			Event.DataType = dataType;
			return (T)this;
		}

		public T Post ()
		{
			return Post (true);
		}

		/// <summary>
		/// Writes the event under the log key; the file is local, so async posts are written at
		/// once too.
		/// </summary>
		public virtual T Post (bool async)
		{
			Loggr.Config.Write (new {
				log = Loggr.Config.LogKey,
				time = DateTime.UtcNow,
				text = Event.Text,
				tags = Event.Tags,
				user = Event.User,
				source = Event.Source,
				geoip = Event.GeoIP,
				data = Event.Data,
				dataType = Event.DataType.ToString ()
			});
			return (T)this;
		}
	}

	public static class Events
	{
		public static T Create<T> () where T : FluentEventBase<T>, new()
		{
			return new T ();
		}

		public static T CreateFromException<T> (Exception ex) where T : FluentEventBase<T>, new()
		{
			return Create<T> ().Text (ex.Message).Data (ex.ToString ());
		}

		public static T CreateFromException<T> (Exception ex, object variable) where T : FluentEventBase<T>, new()
		{
			return Create<T> ().Text (ex.Message).Data (ex + "\n" + Dump (variable, 1));
		}

		public static T CreateFromVariable<T> (object variable) where T : FluentEventBase<T>, new()
		{
			return CreateFromVariable<T> (variable, 1);
		}

		public static T CreateFromVariable<T> (object variable, int depth) where T : FluentEventBase<T>, new()
		{
			return Create<T> ().Text (variable == null ? "null" : variable.GetType ().Name).Data (Dump (variable, depth));
		}

		/// <summary>
		/// The variable's public properties, nested objects down to the given depth.
		/// </summary>
		private static string Dump (object value, int depth)
		{
			if (value == null || value is string || value.GetType ().IsPrimitive || depth <= 0) {
				return Convert.ToString (value);
			}
			var text = new StringBuilder ("{");
			foreach (var property in value.GetType ().GetProperties (BindingFlags.Public | BindingFlags.Instance).Where (p => p.GetIndexParameters ().Length == 0)) {
				object item;
				try {
					item = property.GetValue (value);
				} catch (Exception ex) {
					item = ex.GetType ().Name;
				}
				text.AppendFormat (" {0}={1};", property.Name, Dump (item, depth - 1));
			}
			return text.Append (" }").ToString ();
		}
	}

	public class LogClient
	{
		/// <summary>
		/// Events are written when posted, so nothing waits here.
		/// </summary>
		public void FlushEvents ()
		{
		}
	}

	public static class Users
	{
		public static void TrackUser (string user, string email, string action)
		{
			Config.Write (new { log = Config.LogKey, time = DateTime.UtcNow, user, email, action });
		}
	}
}
