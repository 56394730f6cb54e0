// Stands in for the Android platform: the app's compiled resources, from aapt's R.txt and the Resources/ copied next to the app.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Runtime
{
	internal sealed class ResourceTable
	{
		private readonly string _resDir;
		private readonly Dictionary<string, int> _ids = new Dictionary<string, int> ();
		private readonly Dictionary<int, KeyValuePair<string, string>> _names = new Dictionary<int, KeyValuePair<string, string>> ();
		private readonly Dictionary<string, string> _strings = new Dictionary<string, string> ();

		public ResourceTable (string appDir)
		{
			_resDir = Path.Combine (appDir, "Resources");
			Add ("drawable", "ic_dialog_alert", Android.Resource.Drawable.IcDialogAlert);
			Add ("string", "dialog_alert_title", Android.Resource.String.DialogAlertTitle);
			_strings ["dialog_alert_title"] = "Alert";

			string rtxt = Path.Combine (appDir, "R.txt");
			if (File.Exists (rtxt)) {
				// Lines look like: int id splash_title 0x7f060000
				foreach (var line in File.ReadAllLines (rtxt)) {
					var parts = line.Split (' ');
					if (parts.Length == 4 && parts [0] == "int")
						Add (parts [1], parts [2], Convert.ToInt32 (parts [3], 16));
				}
			}

			var values = Path.Combine (_resDir, "values");
			if (Directory.Exists (values)) {
				foreach (var file in Directory.GetFiles (values, "*.xml"))
					foreach (var s in XDocument.Load (file).Root.Elements ("string"))
						_strings [(string) s.Attribute ("name")] = Unescape (s.Value);
			}
		}

		private void Add (string type, string name, int id)
		{
			_ids [type + "/" + name] = id;
			_names [id] = new KeyValuePair<string, string> (type, name);
		}

		/// <summary>0 when there is no such resource.</summary>
		public int GetId (string type, string name)
		{
			int id;
			return _ids.TryGetValue (type + "/" + name.Replace ('.', '_'), out id) ? id : 0;
		}

		public bool TryGetName (int id, out string type, out string name)
		{
			KeyValuePair<string, string> entry;
			bool found = _names.TryGetValue (id, out entry);
			type = entry.Key;
			name = entry.Value;
			return found;
		}

		/// <summary>The text of a string resource by id, or null.</summary>
		public string GetString (int id)
		{
			string type, name, text;
			if (TryGetName (id, out type, out name) && type == "string" && _strings.TryGetValue (name, out text))
				return text;
			return null;
		}

		/// <summary>"@string/name" gives that string's text; anything else is returned as it is.</summary>
		public string ResolveString (string value)
		{
			string text;
			if (value != null && value.StartsWith ("@string/") && _strings.TryGetValue (value.Substring (8), out text))
				return text;
			return value;
		}

		/// <summary>The file of a resource, e.g. ("layout", "splash") gives Resources/layout/splash.xml; or null.</summary>
		public string FindFile (string type, string name)
		{
			string dir = Path.Combine (_resDir, type);
			if (!Directory.Exists (dir))
				return null;
			return Directory.GetFiles (dir, name + ".*").OrderBy (f => f, StringComparer.Ordinal).FirstOrDefault ();
		}

		private static string Unescape (string s)
		{
			s = s.Trim ();
			if (s.Length >= 2 && s [0] == '"' && s [s.Length - 1] == '"')
				s = s.Substring (1, s.Length - 2);
			return s.Replace ("\\n", "\n").Replace ("\\'", "'").Replace ("\\\"", "\"");
		}
	}
}
