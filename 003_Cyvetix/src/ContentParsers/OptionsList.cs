/*
 * Holds string options by key in a dictionary that is only created on the first Set or copy, and
 * returns them as string, int, bool, float, color or rectangle, falling back to a caller default
 * when a key is missing or does not parse. File options share the same dictionary under a prefixed
 * key, and the whole set can be written out as a flat JSON object.
 */
using System;
using System.Collections.Generic;
using Cymetra;
using Cymetra.UI;
using System.Linq;

namespace Cyvetix.ContentParsers
{
	public class OptionsList
	{
		Dictionary<string, string> _options;

		public OptionsList()
		{
		}

		/// <summary>
		/// Copies each entry into a new dictionary; a null source, or one never set, leaves this
		/// list empty.
		/// </summary>
		public OptionsList(OptionsList options)
		{
			if (options != null && options._options != null)
			{
				_options = new Dictionary<string,string>();
				foreach (var d in options._options)
				{
					_options.Add(d.Key, d.Value);
				}
			}
		}

		public string ToJSON()
		{
			if (_options != null)
			{
				// Tabs and newlines become spaces. A backslash or a quote is preceded by a
				// backslash. Keys are not escaped.
				var items = _options.Select(d => string.Format("\"{0}\": \"{1}\"", d.Key, string.Join(",", d.Value.Replace("\t"," ").Replace("\r"," ").Replace("\n"," ").Replace("\\","\\\\").Replace("\"","\\\""))));
				return "{" + string.Join(",", items) + "}";
			}
			return "{}";
		}

		public string[] Keys 
		{
			get 
			{
			    // Includes the prefixed keys stored by SetAsFile.
			    return _options == null ? new string[0] : _options.Keys.ToArray();
			}
		}

		public void Clear()
		{
			if (_options != null)
				_options.Clear();
		}

		public void Set(string key, string value)
		{
			if (_options == null)
				_options = new Dictionary<string, string>();
			if (_options.ContainsKey(key))
				_options[key] = value;
			else
				_options.Add(key, value);
		}

	    public bool Has(string key)
	    {
            return _options == null ? false : _options.ContainsKey (key);
	    }

	    public string GetAsString(string key, string def = "")
		{
			if (!Has(key))
				return def;
			return _options[key];
		}

		public int GetAsInt(string key, int def = 0)
		{
			if (!Has(key))
				return def;
			string v = _options[key];
		    int i;
			if (int.TryParse(v, out i))
				return i;
			return def;
		}

		public bool GetAsBool(string key, bool def = false)
		{
			if (!Has(key))
				return def;
			string v = _options[key];
		    bool b;
			if (bool.TryParse(v, out b))
				return b;
			return def;
		}

		/// <summary>
		/// The default is taken as a double and narrowed to float, so the fallback is 1 when none
		/// is given.
		/// </summary>
		public float GetAsFloat(string key, double def = 1)
		{
			if (!Has(key))
				return (float)def;
			string v = _options[key];
		    float f;
			if (float.TryParse(v, out f))
				return f;
			return (float)def;
		}

		public Color GetAsColor(string key, Color def)
		{
			if (!Has(key))
				return def;
			return Parsing.TryParseColor(_options[key], def);
		}

		public Rectangle GetAsRectangle(string key, Rectangle def = null)
		{
            if (def == null)
                def = Rectangle.Empty;
            if (!Has(key))
				return def;
			string v = _options[key];
            return Parsing.TryParseFrame(v, def);
		}

        public void SetAsFile(string key, string file)
        {
            if (_options == null)
                _options = new Dictionary<string, string>();
            // The prefix keeps file entries apart from a plain option of the same key, though both
            // show up in Keys.
            Set("OPTION-FILE-" + key, file);
        }

        public bool HasFile(string key)
        {
            if (_options == null)
                return false;
            return _options.ContainsKey("OPTION-FILE-" + key);
        }

        public string GetAsFile(string key, string def = "")
        {
            return GetAsString("OPTION-FILE-" + key, def);
        }

		/// <summary>
		/// Returns this list so several required keys can be checked in one chained expression.
		/// </summary>
		public OptionsList Require(string key)
		{
			if (!Has(key))
				throw new Exception(string.Format("Required field '{0}' missing", key));
			return this;
		}
	}
}
