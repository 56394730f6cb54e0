/*
 * Wraps a Java object implementing the analytics service interface, so managed code can clear
 * stored hits, send a hit, and get the object's binder. Construction checks the handle against the
 * interface. It keeps a global reference to the object's runtime class for per-instance method ID
 * lookups, released in Dispose. SendHit converts its map, string and command list into local
 * references that live only for the call. The static handler pairs let Java calls on a managed
 * implementer reach ClearHits and SendHit.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Analytics.Internal {

	/// <summary>
	/// Stands for a Java IAnalyticsService that has no managed class of its own: each member calls the
	/// Java method; Java calls on a managed IAnalyticsService come in through the handlers below.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/IAnalyticsService", DoNotGenerateAcw=true)]
	internal class IAnalyticsServiceInvoker : global::Java.Lang.Object, IAnalyticsService {

		/// <summary>
		/// Read only by Validate, to reject handles whose object doesn't implement the interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/analytics/internal/IAnalyticsService");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAnalyticsServiceInvoker); }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.analytics.internal.IAnalyticsService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global reference taken in the constructor, then zeroes it so a second
			// Dispose does nothing here.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnalyticsServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_clearHits;
#pragma warning disable 0169
		static Delegate GetClearHitsHandler ()
		{
			// Built once and cached, so each Java clearHits call reuses the same delegate.
			if (cb_clearHits == null)
				cb_clearHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHits);
			return cb_clearHits;
		}

		static void n_ClearHits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearHits ();
		}
#pragma warning restore 0169

		IntPtr id_clearHits;
		public unsafe void ClearHits ()
		{
			// Looked up on the first ClearHits call on this instance and reused after that.
			if (id_clearHits == IntPtr.Zero)
				id_clearHits = JNIEnv.GetMethodID (class_ref, "clearHits", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearHits);
		}

		static Delegate cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == null)
				cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_);
			return cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// p1 is a Java long (J in the signature), so it needs no conversion, unlike the three
		/// reference arguments.
		/// </summary>
		static void n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming map and list are converted with DoNotTransfer, so the Java caller keeps
			// ownership of both references.
			System.Collections.IDictionary p0 = global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		public unsafe void SendHit (System.Collections.IDictionary p0, long p1, string p2, System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3)
		{
			if (id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V");
			// Each argument becomes a local reference. All three are deleted only after the call,
			// because Java reads them during it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.ToLocalJniHandle (p3);
			// The argument order follows the signature (Map, long, String, List); a mismatch would
			// hand Java the wrong types.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		IntPtr id_asBinder;
		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The binder reference returned by Java becomes owned by the wrapper that GetObject
			// returns, through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

	}
}
