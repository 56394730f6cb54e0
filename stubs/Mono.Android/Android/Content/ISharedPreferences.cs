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
		IDictionary<string, object> All { get; }

		bool Contains (string key);

		string GetString (string key, string defValue);

		int GetInt (string key, int defValue);

		long GetLong (string key, long defValue);

		float GetFloat (string key, float defValue);

		bool GetBoolean (string key, bool defValue);

		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString (string key, string value);

		ISharedPreferencesEditor PutInt (string key, int value);

		ISharedPreferencesEditor PutLong (string key, long value);

		ISharedPreferencesEditor PutFloat (string key, float value);

		ISharedPreferencesEditor PutBoolean (string key, bool value);

		ISharedPreferencesEditor Remove (string key);

		ISharedPreferencesEditor Clear ();

		bool Commit ();

		void Apply ();
	}

	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		private static readonly object _fileLock = new object ();

		private readonly string _path;
		private Dictionary<string, object> _values;

		public SharedPreferences (string path)
		{
			_path = path;
			lock (_fileLock)
				_values = Load (path);
		}

		public IDictionary<string, object> All {
			get {
				lock (_fileLock)
					return new Dictionary<string, object> (_values);
			}
		}

		public bool Contains (string key)
		{
			lock (_fileLock)
				return _values.ContainsKey (key);
		}

		public string GetString (string key, string defValue)
		{
			return Get (key, defValue);
		}

		public int GetInt (string key, int defValue)
		{
			return Get (key, defValue);
		}

		public long GetLong (string key, long defValue)
		{
			return Get (key, defValue);
		}

		public float GetFloat (string key, float defValue)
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
			private bool _clear;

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

			public ISharedPreferencesEditor PutLong (string key, long value) { return Put (key, value); }

			public ISharedPreferencesEditor PutFloat (string key, float value) { return Put (key, value); }

			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }

			/// <summary>Removing is putting null, as on Android.</summary>
			public ISharedPreferencesEditor Remove (string key) { return Put (key, null); }

			public ISharedPreferencesEditor Clear ()
			{
				_clear = true;
				return this;
			}

			/// <summary>Applies Clear first, then the puts and removes, to the file's current contents.</summary>
			public bool Commit ()
			{
				lock (_fileLock) {
					try {
						var values = Load (_prefs._path);
						if (_clear)
							values.Clear ();
						lock (_changes) {
							foreach (var kv in _changes) {
								if (kv.Value == null)
									values.Remove (kv.Key);
								else
									values [kv.Key] = kv.Value;
							}
							_changes.Clear ();
						}
						_clear = false;
						Save (_prefs._path, values);
						_prefs._values = values;
						return true;
					} catch (Exception e) {
						Console.Error.WriteLine ("W/SharedPreferences: could not write " + _prefs._path + ": " + e.Message);
						return false;
					}
				}
			}

			public void Apply ()
			{
				Commit ();
			}
		}
	}
}
