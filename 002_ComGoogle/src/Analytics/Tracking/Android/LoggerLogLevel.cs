using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Logger.LogLevel']"
	/// <summary>
	/// The Java enum Logger.LogLevel, the type of ILogger.LogLevel. __TypeRegistrations maps its
	/// nested Java name (Logger$LogLevel) to this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Logger$LogLevel", DoNotGenerateAcw=true)]
	public sealed partial class LoggerLogLevel : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Logger$LogLevel", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LoggerLogLevel); }
		}

		internal LoggerLogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
