// Stands in for the Android platform: the app's resources, by the ids of its generated Resource class.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		/// <summary>
		/// The id of a resource by name ("name", "type/name" or "package:type/name"), or 0. Names
		/// are those in the app's Resources/ (dots in style names count as underscores).
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			string type = defType;
			int colon = name.IndexOf (':');
			if (colon >= 0)
				name = name.Substring (colon + 1);
			int slash = name.IndexOf ('/');
			if (slash >= 0) {
				type = name.Substring (0, slash);
				name = name.Substring (slash + 1);
			}
			return type == null ? 0 : AppRuntime.Resources.GetId (type, name);
		}

		public string GetString (int id)
		{
			string text = AppRuntime.Resources.GetString (id);
			if (text == null)
				throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
			return text;
		}

		public string GetResourceEntryName (int resid)
		{
			string type, name;
			if (!AppRuntime.Resources.TryGetName (resid, out type, out name))
				throw new NotFoundException ("Unable to find resource ID #0x" + resid.ToString ("x"));
			return name;
		}

		public class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message)
			{
			}
		}
	}
}
