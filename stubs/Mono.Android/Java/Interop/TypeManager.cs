// Stands in for the Android platform: maps Java class names to the managed types that bind them (TypeManager).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	public static class TypeManager
	{
		private static readonly object _lock = new object ();
		private static readonly Dictionary<string, List<Converter<string, Type>>> _packages = new Dictionary<string, List<Converter<string, Type>>> ();
		private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type> ();
		private static readonly HashSet<Assembly> _scanned = new HashSet<Assembly> ();

		/// <summary>Adds a lookup (Java class name to managed type) for each Java package; matched by index.</summary>
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (_lock) {
				for (int i = 0; i < packages.Length; i++) {
					if (!_packages.TryGetValue (packages [i], out var list))
						_packages [packages [i]] = list = new List<Converter<string, Type>> ();
					list.Add (lookups [i]);
				}
			}
		}

		/// <summary>The managed type name of an entry "java/Name:Managed.Name" for the Java type, or null.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			string entry = mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal));
			return entry == null ? null : entry.Substring (prefix.Length);
		}

		/// <summary>
		/// The managed type bound to the Java class: by the packages' lookups, else by the [Register] of
		/// the loaded assemblies' types (each assembly's __TypeRegistrations runs when it is first seen).
		/// </summary>
		internal static Type GetJavaToManagedType (string javaName)
		{
			lock (_lock) {
				Scan ();
				int slash = javaName.LastIndexOf ('/');
				if (slash > 0 && _packages.TryGetValue (javaName.Substring (0, slash), out var lookups)) {
					foreach (var lookup in lookups) {
						Type t = lookup (javaName);
						if (t != null)
							return t;
					}
				}
				return _types.TryGetValue (javaName, out Type type) ? type : null;
			}
		}

		private static void Scan ()
		{
			var self = typeof (TypeManager).Assembly;
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (!_scanned.Add (assembly))
					continue;
				if (assembly != self && !assembly.GetReferencedAssemblies ().Any (a => a.Name == self.GetName ().Name))
					continue;
				Type[] types;
				try {
					types = assembly.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types.Where (t => t != null).ToArray ();
				}
				foreach (Type t in types) {
					var register = t.IsGenericTypeDefinition ? null : t.GetCustomAttribute<RegisterAttribute> (false);
					if (register != null && !t.Name.EndsWith ("Invoker", StringComparison.Ordinal) && !_types.ContainsKey (register.Name))
						_types [register.Name] = t;
				}
				var registrations = assembly.GetType ("Java.Interop.__TypeRegistrations");
				registrations?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (null, null);
			}
		}
	}
}
