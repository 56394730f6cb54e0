/*
 * Binds the Java Logger interface so that .NET code can call or implement a leveled logger. It has
 * a readable and writable log level, error, info, verbose and warn methods that take a message,
 * and an error overload that takes a Java Exception. Each member's RegisterAttribute gives the
 * Java method name and the JNI signature that the runtime matches against.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/Logger", "", "Com.Google.Analytics.Tracking.Android.ILoggerInvoker")]
	public interface ILogger : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The level is the .NET LoggerLogLevel type, which the package type mappings pair with the
		/// nested Java type Logger$LogLevel.
		/// </summary>
		LoggerLogLevel LogLevel {
			[global::Android.Runtime.RegisterAttribute ("getLogLevel", "()Lcom/google/analytics/tracking/android/Logger$LogLevel;", "GetGetLogLevelHandler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
			get;
			[global::Android.Runtime.RegisterAttribute ("setLogLevel", "(Lcom/google/analytics/tracking/android/Logger$LogLevel;)V", "GetSetLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_Handler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
			set;
		}


		/// <summary>
		/// The two Java overloads named error differ only in their JNI signatures, Exception versus
		/// String.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("error", "(Ljava/lang/Exception;)V", "GetError_Ljava_lang_Exception_Handler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
		void Error (global::Java.Lang.Exception p0);

		[global::Android.Runtime.RegisterAttribute ("error", "(Ljava/lang/String;)V", "GetError_Ljava_lang_String_Handler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
		void Error (string p0);

		[global::Android.Runtime.RegisterAttribute ("info", "(Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Handler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
		void Info (string p0);

		[global::Android.Runtime.RegisterAttribute ("verbose", "(Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Handler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
		void Verbose (string p0);

		[global::Android.Runtime.RegisterAttribute ("warn", "(Ljava/lang/String;)V", "GetWarn_Ljava_lang_String_Handler:Com.Google.Analytics.Tracking.Android.ILoggerInvoker, GoogleAnalyticsServicesAndroid")]
		void Warn (string p0);

	}
}
