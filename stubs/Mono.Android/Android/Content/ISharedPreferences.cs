// Stands in for the Android platform: shared preferences, kept as XML files like Android's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace Android.Content
{
	public interface ISharedPreferences
	{
		string GetString (string key, string defValue);

		int GetInt (string key, int defValue);

		bool GetBoolean (string key, bool defValue);

		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString (string key, string value);

		ISharedPreferencesEditor PutInt (string key, int value);

		ISharedPreferencesEditor PutBoolean (string key, bool value);

		bool Commit ();
	}

	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		private static readonly object _fileLock = new object ();

		private readonly string _path;
		/// <summary>
		/// Only this object's own editors' commits update it, so another instance for the same file
		/// keeps old values, whereas Android hands out one shared instance per name that sees every
		/// commit.
		/// </summary>
		private Dictionary<string, object> _values;

		public SharedPreferences (string path)
		{
			_path = path;
			lock (_fileLock)
				_values = Load (path);
		}

		public string GetString (string key, string defValue)
		{
			return Get (key, defValue);
		}

		public int GetInt (string key, int defValue)
		{
			return Get (key, defValue);
		}

		public bool GetBoolean (string key, bool defValue)
		{
			return Get (key, defValue);
		}

		public ISharedPreferencesEditor Edit ()
		{
			return new Editor (this);
		}

		/// <summary>A value stored with another type throws, as Android's ClassCastException does.</summary>
		private T Get<T> (string key, T defValue)
		{
			object value;
			lock (_fileLock) {
				if (!_values.TryGetValue (key, out value))
					return defValue;
			}
			if (value is T typed)
				return typed;
			throw new InvalidCastException (string.Format ("Preference '{0}' holds a {1}, not a {2}", key, value.GetType ().Name, typeof (T).Name));
		}

		private static Dictionary<string, object> Load (string path)
		{
			var values = new Dictionary<string, object> ();
			if (!File.Exists (path))
				return values;
			foreach (var e in XDocument.Load (path).Root.Elements ()) {
				string name = (string) e.Attribute ("name");
				string v = (string) e.Attribute ("value");
				switch (e.Name.LocalName) {
				case "string": values [name] = e.Value; break;
				case "int": values [name] = int.Parse (v, CultureInfo.InvariantCulture); break;
				case "long": values [name] = long.Parse (v, CultureInfo.InvariantCulture); break;
				case "float": values [name] = float.Parse (v, CultureInfo.InvariantCulture); break;
				case "boolean": values [name] = bool.Parse (v); break;
				}
			}
			return values;
		}

		private static void Save (string path, Dictionary<string, object> values)
		{
			var map = new XElement ("map");
			foreach (var kv in values) {
				if (kv.Value is string s) {
					map.Add (new XElement ("string", new XAttribute ("name", kv.Key), s));
				} else {
					string type = kv.Value is int ? "int" : kv.Value is long ? "long" : kv.Value is float ? "float" : "boolean";
					string text = kv.Value is bool b ? (b ? "true" : "false") : Convert.ToString (kv.Value, CultureInfo.InvariantCulture);
					map.Add (new XElement (type, new XAttribute ("name", kv.Key), new XAttribute ("value", text)));
				}
			}
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			string tmp = path + ".tmp";
			new XDocument (new XDeclaration ("1.0", "utf-8", "yes"), map).Save (tmp);
			File.Move (tmp, path, true);
		}

		private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			private readonly SharedPreferences _prefs;
			private readonly Dictionary<string, object> _changes = new Dictionary<string, object> ();

			public Editor (SharedPreferences prefs)
			{
				_prefs = prefs;
			}

			private ISharedPreferencesEditor Put (string key, object value)
			{
				lock (_changes)
					_changes [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutString (string key, string value) { return Put (key, value); }

			public ISharedPreferencesEditor PutInt (string key, int value) { return Put (key, value); }

			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }

			/// <summary>Applies the puts (a null value removes the key) to the file's current contents.</summary>
			public bool Commit ()
			{
				lock (_fileLock) {
					try {
						var values = Load (_prefs._path);
						lock (_changes) {
							foreach (var kv in _changes) {
								if (kv.Value == null)
									values.Remove (kv.Key);
								else
									values [kv.Key] = kv.Value;
							}
							_changes.Clear ();
						}
						Save (_prefs._path, values);
						_prefs._values = values;
						return true;
					} catch (Exception e) {
						Console.Error.WriteLine ("W/SharedPreferences: could not write " + _prefs._path + ": " + e.Message);
						return false;
					}
				}
			}
		}
	}
}
