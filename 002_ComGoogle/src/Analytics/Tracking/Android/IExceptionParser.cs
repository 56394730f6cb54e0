/*
 * Exposes the Java exception-parser interface to .NET code, which turns a string and a Java
 * Throwable into a description string.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	[global::Android.Runtime.RegisterAttribute ("com/google/analytics/tracking/android/ExceptionParser", "", "Com.Google.Analytics.Tracking.Android.IExceptionParserInvoker")]
	public interface IExceptionParser : global::Android.Runtime.IJavaObject {


		/// <summary>
		/// The JNI signature takes a String and a Throwable and returns a String; the handler name
		/// links Java callers to the invoker type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Google.Analytics.Tracking.Android.IExceptionParserInvoker, GoogleAnalyticsServicesAndroid")]
		string GetDescription (string p0, global::Java.Lang.Throwable p1);

	}
}
