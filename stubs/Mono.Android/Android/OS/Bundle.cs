// Stands in for the Android platform: a key/value bag (saved state, intent extras).
using System.Collections.Generic;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		private readonly Dictionary<string, object> _values = new Dictionary<string, object> ();

		public bool IsEmpty {
			get { return _values.Count == 0; }
		}

		internal void Put (string key, object value)
		{
			_values [key] = value;
		}

		public void PutString (string key, string value)
		{
			_values [key] = value;
		}

		public string GetString (string key)
		{
			object v;
			return _values.TryGetValue (key, out v) ? v as string : null;
		}

		public void PutInt (string key, int value)
		{
			_values [key] = value;
		}

		public int GetInt (string key, int defaultValue = 0)
		{
			object v;
			return _values.TryGetValue (key, out v) && v is int i ? i : defaultValue;
		}

		public void PutBoolean (string key, bool value)
		{
			_values [key] = value;
		}

		public bool GetBoolean (string key, bool defaultValue = false)
		{
			object v;
			return _values.TryGetValue (key, out v) && v is bool b ? b : defaultValue;
		}
	}
}
