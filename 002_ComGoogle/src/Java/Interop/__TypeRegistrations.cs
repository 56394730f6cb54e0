/*
 * Registers two Java package prefixes with the runtime type manager. Each prefix is paired with a
 * lookup that turns a Java class name into a .NET Type by searching a mapping table that is built
 * on first use.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_google_analytics_tracking_android_mappings;
		static string[] package_com_google_android_gms_analytics_internal_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string [] {
						"com/google/analytics/tracking/android",
						"com/google/android/gms/analytics/internal",
				},
				new Converter<String, Type> [] {
						lookup_com_google_analytics_tracking_android_package,
						lookup_com_google_android_gms_analytics_internal_package,

				}
			);
		}

		/// <summary>
		/// Returns null when the table has no entry for the Java name. Otherwise it loads the
		/// mapped .NET type name with Type.GetType, which also returns null if the type cannot be
		/// found.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_com_google_analytics_tracking_android_package (string klass)
		{
			// The table is built on the first lookup and kept in a static field; each entry is a
			// Java name and a .NET type name joined by a colon.
			if (package_com_google_analytics_tracking_android_mappings == null) {
				package_com_google_analytics_tracking_android_mappings = new string[] {
					"com/google/analytics/tracking/android/Logger$LogLevel:Com.Google.Analytics.Tracking.Android.LoggerLogLevel",
				};
			}
			return Lookup (package_com_google_analytics_tracking_android_mappings, klass);
		}

		static Type lookup_com_google_android_gms_analytics_internal_package (string klass)
		{
			if (package_com_google_android_gms_analytics_internal_mappings == null) {
				package_com_google_android_gms_analytics_internal_mappings = new string[] {
					"com/google/android/gms/analytics/internal/IAnalyticsService$Stub:Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub",
					"com/google/android/gms/analytics/internal/IAnalyticsService$Stub$Proxy:Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub/Proxy",
				};
			}
			return Lookup (package_com_google_android_gms_analytics_internal_mappings, klass);
		}

		public  __TypeRegistrations ()
		{
		}
	}

}
