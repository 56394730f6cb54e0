/*
 * Shared helpers for the XML content parsers: reading attributes and child values with defaults,
 * required checks and type conversion, enumerating repeated child elements, reading option lists
 * and turning relative names into file or directory paths. Missing required data is reported by
 * throwing a plain Exception with a message, which the calling parsers catch and write to the
 * Diagnostics they share. An empty value counts as missing, so a default takes its place, and a
 * non-empty default also satisfies a required check. Path results are lowercased only when
 * CaseInsensitiveFileSystem is set, and resolved paths use forward slashes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Cymetra.FileSystem;
using Cymetra.UI;

using System.Linq;
using Path = Cymetra.FileSystem.Path;

namespace Cyvetix.ContentParsers
{
	/// <summary>
	/// Base class for the Assets and Issue parsers
	/// </summary>
	public class Parserbase : IDisposable
	{
		public Diagnostics Diagnostics { get; private set; }

		public bool CaseInsensitiveFileSystem { get; set; }
		
		public Parserbase() : this(new Diagnostics()) {}
        
	    public Parserbase(Diagnostics diagnostics)
        {
            Diagnostics = diagnostics;
	        CaseInsensitiveFileSystem = false;
        }

		/// <summary>
		/// A null argument keeps the current Diagnostics.
		/// </summary>
		public void UseDiagnostics(Diagnostics diagnostics)
		{
			if (diagnostics != null)
				Diagnostics = diagnostics;
		}

	    string _parsingName = "unknown";
        
		protected virtual void TrackParsingBegin(string name)
		{
			_parsingName = name;
		}

		protected string GetParsingName()
		{
			return _parsingName;
		}

		/// <summary>
		/// options must not be null; a missing key and an empty value both fall back to def before
		/// the required check.
		/// </summary>
		public string GetOption(Dictionary<string, string> options, string key, bool required, string def = "")
		{
			string o = "";
			if (options.ContainsKey(key))
				o = options[key];
			if (string.IsNullOrEmpty(o))
				o = def;
			if (required)
			{
				if (string.IsNullOrEmpty(o))
					throw new Exception(string.Format("Requires missing option '{0}'", key));
			}
			return o;
		}

		/// <summary>
		/// Reads attribute from the first child element named key; when that child is missing, def
		/// is used and a required attribute with an empty def throws.
		/// </summary>
		public string LoadAttribute(XElement item, string key, string attribute, bool required, string def = "")
		{
			XElement xe = item.Elements(key).FirstOrDefault();
			if (xe != null)
				return LoadAttribute(xe, attribute, required, def);
			string av = def;
			if (required)
			{
				if (string.IsNullOrEmpty(av))
					throw new Exception(string.Format("Requires missing attribute '{0}'", attribute));
			}
			return av;
		}

		public int LoadAttributeAsInt(XElement item, string attribute, bool required, int def = 0)
		{
		    int value;
		    // The default is passed as text, so a missing attribute parses back to def; text that
		    // is not an int also gives def.
		    string sv = LoadAttribute(item, attribute, required, def.ToString());
			if (int.TryParse(sv, out value))
				return value;
            return def;
		}

        public bool LoadAttributeAsBool(XElement item, string attribute, bool required, bool def = false)
        {
            bool value;
            string sv = LoadAttribute(item, attribute, required, def.ToString());
            if (bool.TryParse(sv, out value))
                return value;
            return def;
        }

		public string LoadAttribute(XElement item, string attribute, bool required, string def = "")
		{
			string av = "";
			// The string converts to an XName with no namespace, so only attributes outside any
			// namespace match.
			XAttribute xa = item.Attributes().Where(a => a.Name == attribute).FirstOrDefault();
			if (xa != null)
				av = xa.Value;
			if (string.IsNullOrEmpty(av))
				av = def;
			if (required)
			{
				if (string.IsNullOrEmpty(av))
					throw new Exception(string.Format("Requires missing attribute '{0}'", attribute));
			}
			return av;
		}

		public string LoadAttribute(XElement item, string attribute) { return LoadAttribute(item, attribute, false); }

		public string LoadChildValue(XElement item, string key, bool required, string def = "")
		{
			// With a null item the default is not applied: an optional read returns an empty
			// string and a required one throws.
			string cv = "";
			if (item != null)
			{
				XElement xc = item.Elements(key).FirstOrDefault();
				if (xc != null)
					cv = xc.Value;
				if (string.IsNullOrEmpty(cv))
					cv = def;
			}
			if (required)
			{
				if (string.IsNullOrEmpty(cv))
					throw new Exception(string.Format("Requires missing child value '{0}'", key));
			}
			return cv;
		}

		public string LoadChildValue(XElement item, string key) { return LoadChildValue(item, key, false); }

		public T LoadChildValue<T>(XElement item, string key, bool required, T def = default(T))
		{
            // The default goes in as text so that a missing child converts back to the same value.
            return Convert (LoadChildValue(item, key, required, def.ToString()), def);
		}

		public T LoadAttribute<T>(XElement item, string attribute, bool required, T def = default(T))
		{
            return Convert(LoadAttribute(item, attribute, required, def.ToString()), def);
		}

		public T LoadChildAttribute<T>(XElement item, string key, string attribute, bool required, T def = default(T))
		{
			// When the child is missing, def is returned as is, without conversion, unless
			// required.
			XElement xc = item.Element(key);
			if (xc != null)
				return Convert(LoadAttribute(xc, attribute, required, def.ToString()), def);

			if (required)
			    throw new Exception(string.Format("Requires missing child value '{0}'", key));
            return def;
		}
		
        /// <summary>
        /// Booleans, doubles, ints and DateTime values are parsed by hand; other types go through
        /// their TypeDescriptor converter. For bool, double and int a failed TryParse gives false
        /// or 0, not def. Any exception is written to the console and def is returned.
        /// </summary>
        T Convert<T>(string input, T def)
		{
			try
			{
				var type = typeof(T);
				if (type.Name.Equals("Boolean"))
				{
					bool b = false;
					bool.TryParse(input, out b);
					return (T)(object)b;
				}
				if (type.Name.Equals("Double"))
				{
					double d = 0;
					double.TryParse(input, out d);
					return (T)(object)d;
				}
				if (type.Name.Equals("DateTime"))
				{
                    // 2012-10-02T07:00:00Z
                    var parts = input.Split('T');
				    if (parts.Length != 2)
				    {
				        parts = input.Split(' ');
                        if (parts.Length != 2)
                            return (T)(object)null;
				    }

                    var dateParts = parts[0].Split('-');
                    if (dateParts.Length != 3)
                        return (T)(object)null;
                    var timeParts = parts[1].Replace("Z", "").Split(':');
                    if (timeParts.Length != 3)
                        return (T)(object)null;

                    // The seconds field must be present for the length check, but the result has
                    // zero seconds; a trailing Z is removed without any time zone conversion.
                    var dt = new DateTime(int.Parse(dateParts[0]), int.Parse(dateParts[1]), int.Parse(dateParts[2]),
                                          int.Parse(timeParts[0]), int.Parse(timeParts[1]), 0);

                    return (T)(object)dt;
				}
				if (type.Name.Equals("Int32"))
				{
					int i = 0;
					int.TryParse(input, out i);
					return (T)(object)i;
				}
				var tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(T));
				if (tc != null)
					return (T)tc.ConvertFromString(input);
			} catch (Exception ex)
			{
				System.Console.WriteLine("Convert exception: " + ex.Message);
			}
			return def;
		}

        public IEnumerable<XElement> TryParseItems(XElement item, string type, bool required = true)
		{
			if (item != null)
			{
				var elements = item.Elements(type);
				// A present container with no matching children throws only when required, with a
				// different message from a missing container.
				if (elements == null || elements.Count() == 0)
				{
					if (required)
					{
						throw new Exception(string.Format("Does not contain any '{0}'", type));
					}
					else
					{
						return new XElement[0];
					}
				}
				return elements;
			}
			if (required)
			{
				throw new Exception(string.Format("Invalid root node for type '{0}'", type));
			}
			return new XElement[0];
		}

		public string MakePathValue(string rootPath, string val, string root, bool required)
		{
			// set the local root path
			if (!string.IsNullOrEmpty(val))
			{
				// Lowercasing happens before joining, so rootPath and root keep their case.
				val = Lower(val);

				if (root.Length > 0)
				{
					if (root[0] == '/' || root[0] == '\\')
						root = root.Substring(1);
				}
				string localRootPath = Path.Combine(rootPath, root);
				if (val.Length > 0)
				{
					if (val[0] == '/' || val[0] == '\\')
						val = val.Substring(1);
				}
				string test = Path.Combine(localRootPath, val);
				test = CleanPath(test);

				// Either way the joined path is returned; the existence check only matters when
				// required is true.
				if (Directory.Exists(test))
				{
					val = test;
				}
				else
				{
					if (required)
						throw new Exception(string.Format("Missing path '{0}'", test));
					else
					{
						val = test;
					}
				}
			}
			else
			{
				if (required)
					throw new Exception("Missing path value");
			}
			return val;
		}

		/// <summary>
		/// A leading slash or backslash is stripped from root and val so both stay relative to
		/// rootPath; an empty val is returned unchanged unless required.
		/// </summary>
		public string MakeFileValue(string rootPath, string val, string root, bool required)
		{
			// set the local root path
			if (!string.IsNullOrEmpty(val))
			{
				val = Lower(val);

				if (root.Length > 0)
				{
					if (root[0] == '/' || root[0] == '\\')
						root = root.Substring(1);
				}
			    string localRootPath = Path.Combine(rootPath, root);
				if (val.Length > 0)
				{
					if (val[0] == '/' || val[0] == '\\')
						val = val.Substring(1);
				}
				string test = Path.Combine(localRootPath, val);
				test = CleanPath(test);

				// A missing optional file still yields the joined path, so callers may get a path
				// that does not exist.
				if (System.IO.File.Exists(test))
				{
					val = test;
				}
				else
				{
					if (required)
						throw new Exception(string.Format("Missing path '{0}'", test));
					else
					{
						val = test;
					}
				}
			}
			else
			{
				if (required)
					throw new Exception("Missing file value");
			}
			return val;
		}

		public string MakeFileValue(string rootPath, string val) { return MakeFileValue(rootPath, val, "", false); }

		public int LoadOptions(XElement item, ref OptionsList options)
		{
			// The list is cleared first even when item is null, so earlier options never survive a
			// reload.
			options.Clear();
			int c = 0;
			if (item != null)
			{
				foreach (XElement xe in TryParseItems(item.Element("options"), "option", false))
				{
					string k = LoadAttribute(xe, "key", true);
					string v = xe.Value;
					options.Set(k, v);
				}
			}
			return c;
		}

	    public string CleanPath(string path)
	    {
	        return path.Replace("\\", "/");
	    }

	    public string Lower(string input)
	    {
	        return CaseInsensitiveFileSystem ? input.ToLower() : input;
	    }

	    public virtual void Dispose()
		{
		}
    }
}
