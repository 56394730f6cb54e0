/*
 * Binds the Java IAnalyticsService interface, an Android IInterface, so that .NET code can clear
 * hits or send one hit through the service.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.Android.Gms.Analytics.Internal {

	[global::Android.Runtime.RegisterAttribute ("com/google/android/gms/analytics/internal/IAnalyticsService", "", "Com.Google.Android.Gms.Analytics.Internal.IAnalyticsServiceInvoker")]
	public interface IAnalyticsService : global::Android.OS.IInterface {


		[global::Android.Runtime.RegisterAttribute ("clearHits", "()V", "GetClearHitsHandler:Com.Google.Android.Gms.Analytics.Internal.IAnalyticsServiceInvoker, GoogleAnalyticsServicesAndroid")]
		void ClearHits ();

		/// <summary>
		/// In the JNI signature, the dictionary maps to java.util.Map, the long to a Java long (J),
		/// the string to String and the command list to java.util.List.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V", "GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler:Com.Google.Android.Gms.Analytics.Internal.IAnalyticsServiceInvoker, GoogleAnalyticsServicesAndroid")]
		void SendHit (System.Collections.IDictionary p0, long p1, string p2, System.Collections.Generic.IList<Command> p3);

	}
}
