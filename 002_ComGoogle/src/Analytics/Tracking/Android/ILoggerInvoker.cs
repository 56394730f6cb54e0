/*
 * Lets managed code drive a Java logger object through the ILogger interface: error, info, verbose
 * and warn messages, plus a readable and writable log level. Each call looks up its Java method ID
 * on first use, against the object's runtime class. That class is held as a global reference from
 * construction until Dispose. Strings are marshalled into temporary local references that are
 * freed right after each call. The static handler and n_ pairs run the other way: they resolve the
 * managed ILogger behind a Java call and forward the converted arguments.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	/// <summary>
	/// Stands for a Java Logger that has no managed class of its own: each member calls the Java method.
	/// Java calls on a managed ILogger come in through the handlers that ILogger's connectors name.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Logger", DoNotGenerateAcw=true)]
	internal class ILoggerInvoker : global::Java.Lang.Object, ILogger {

		/// <summary>
		/// Looked up once for the type. Validate tests each incoming handle against this interface
		/// class before the base constructor takes ownership.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/Logger");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoggerInvoker); }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the constructor's base call, so a mismatched handle throws
			// InvalidCastException before any wrapper exists. The message names the object's real
			// Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.Logger"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference. Zeroing it afterwards makes a repeated Dispose
			// skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses the object's own class, so lookups work on whatever Java class implements
			// Logger. The local reference becomes a global one so it outlives this frame, and is
			// then dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getLogLevel;
#pragma warning disable 0169
		static Delegate GetGetLogLevelHandler ()
		{
			// Created on the first Java call and cached in the static field for all instances.
			if (cb_getLogLevel == null)
				cb_getLogLevel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogLevel);
			return cb_getLogLevel;
		}

		/// <summary>
		/// Called from Java for getLogLevel. The managed peer of the Java object is found with
		/// DoNotTransfer, since the reference stays the caller's.
		/// </summary>
		static IntPtr n_GetLogLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// LogLevel yields a Java enum wrapper. ToLocalJniHandle gives Java a fresh local
			// reference to that enum object as the return value.
			return JNIEnv.ToLocalJniHandle (__this.LogLevel);
		}
#pragma warning restore 0169

		static Delegate cb_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_;
#pragma warning disable 0169
		static Delegate GetSetLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_Handler ()
		{
			if (cb_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_ == null)
				cb_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_);
			return cb_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_;
		}

		/// <summary>
		/// Called from Java for setLogLevel. It converts the enum argument to its managed wrapper
		/// and assigns it through the managed implementer's LogLevel property.
		/// </summary>
		static void n_SetLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer means these references belong to the Java caller, so the wrappers must
			// not delete them.
			global::Com.Google.Analytics.Tracking.Android.LoggerLogLevel value = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.LoggerLogLevel> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.LogLevel = value;
		}
#pragma warning restore 0169

		static Delegate cb_error_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetError_Ljava_lang_Exception_Handler ()
		{
			if (cb_error_Ljava_lang_Exception_ == null)
				cb_error_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Error_Ljava_lang_Exception_);
			return cb_error_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Serves the Exception overload: the Java exception is wrapped and passed to the managed
		/// Error(Exception).
		/// </summary>
		static void n_Error_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Error (p0);
		}
#pragma warning restore 0169

		IntPtr id_error_Ljava_lang_Exception_;
		public unsafe void Error (global::Java.Lang.Exception p0)
		{
			if (id_error_Ljava_lang_Exception_ == IntPtr.Zero)
				id_error_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/Exception;)V");
			// p0 is already a Java object, so its handle goes in directly. Unlike the string
			// overload, no local reference needs freeing.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_error_Ljava_lang_Exception_, new JValue (p0));
		}

		static Delegate cb_error_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetError_Ljava_lang_String_Handler ()
		{
			if (cb_error_Ljava_lang_String_ == null)
				cb_error_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Error_Ljava_lang_String_);
			return cb_error_Ljava_lang_String_;
		}

		/// <summary>
		/// Serves the String overload: the Java string is converted to a managed string before the
		/// managed Error(string) is called.
		/// </summary>
		static void n_Error_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Error (p0);
		}
#pragma warning restore 0169

		IntPtr id_error_Ljava_lang_String_;
		public unsafe void Error (string p0)
		{
			// The signature (Ljava/lang/String;)V is what separates this lookup from the Exception
			// overload's ID, which uses the same method name.
			if (id_error_Ljava_lang_String_ == IntPtr.Zero)
				id_error_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/String;)V");
			// Each string method follows the same order: make a Java string, call, then delete
			// that local reference. Deleting before the call would hand Java a dead reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_error_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_info_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInfo_Ljava_lang_String_Handler ()
		{
			if (cb_info_Ljava_lang_String_ == null)
				cb_info_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Info_Ljava_lang_String_);
			return cb_info_Ljava_lang_String_;
		}

		static void n_Info_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Info (p0);
		}
#pragma warning restore 0169

		IntPtr id_info_Ljava_lang_String_;
		public unsafe void Info (string p0)
		{
			if (id_info_Ljava_lang_String_ == IntPtr.Zero)
				id_info_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "info", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_info_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_verbose_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetVerbose_Ljava_lang_String_Handler ()
		{
			if (cb_verbose_Ljava_lang_String_ == null)
				cb_verbose_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Verbose_Ljava_lang_String_);
			return cb_verbose_Ljava_lang_String_;
		}

		static void n_Verbose_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Verbose (p0);
		}
#pragma warning restore 0169

		IntPtr id_verbose_Ljava_lang_String_;
		public unsafe void Verbose (string p0)
		{
			if (id_verbose_Ljava_lang_String_ == IntPtr.Zero)
				id_verbose_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "verbose", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_verbose_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_warn_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWarn_Ljava_lang_String_Handler ()
		{
			if (cb_warn_Ljava_lang_String_ == null)
				cb_warn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Warn_Ljava_lang_String_);
			return cb_warn_Ljava_lang_String_;
		}

		static void n_Warn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Warn (p0);
		}
#pragma warning restore 0169

		IntPtr id_warn_Ljava_lang_String_;
		public unsafe void Warn (string p0)
		{
			// Same pattern as Info and Verbose, using the warn method. Each of these IDs stays
			// zero until its first use.
			if (id_warn_Ljava_lang_String_ == IntPtr.Zero)
				id_warn_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "warn", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_warn_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		IntPtr id_getLogLevel;
		IntPtr id_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_;
		/// <summary>
		/// Backed by two cached IDs. getLogLevel returns the nested enum type Logger$LogLevel, and
		/// setLogLevel takes one.
		/// </summary>
		public unsafe global::Com.Google.Analytics.Tracking.Android.LoggerLogLevel LogLevel {
			get {
				if (id_getLogLevel == IntPtr.Zero)
					id_getLogLevel = JNIEnv.GetMethodID (class_ref, "getLogLevel", "()Lcom/google/analytics/tracking/android/Logger$LogLevel;");
				// TransferLocalRef lets the returned wrapper own, and later release, the local
				// reference from the call.
				global::Com.Google.Analytics.Tracking.Android.LoggerLogLevel __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.LoggerLogLevel> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLogLevel), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			set {
				if (id_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_ == IntPtr.Zero)
					id_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_ = JNIEnv.GetMethodID (class_ref, "setLogLevel", "(Lcom/google/analytics/tracking/android/Logger$LogLevel;)V");
				// The enum's handle is passed as the only argument. Nothing is allocated, so
				// nothing needs freeing.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLogLevel_Lcom_google_analytics_tracking_android_Logger_LogLevel_, new JValue (value));
			}
		}

	}
}
