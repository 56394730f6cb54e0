/*
 * Registers no Java package mappings with the type manager, because both arrays passed to
 * RegisterPackages are empty.
 */
using System;
using System.Linq;

namespace Java.Interop {
	class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type>[]{
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var n = TypeManager.LookupTypeMapping (mappings, javaType);
			return n == null ? null : Type.GetType (n);
		}
	}
}
