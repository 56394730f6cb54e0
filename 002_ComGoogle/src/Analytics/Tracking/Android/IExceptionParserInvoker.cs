/*
 * Wraps a Java object that implements the exception parser interface so managed code can call
 * getDescription on it. The constructor checks the handle against the interface class. It then
 * holds the object's own runtime class as a global reference, used for method lookups until
 * Dispose releases it. GetDescription handles managed-to-Java calls: it resolves the method ID on
 * first use and converts the strings in both directions. The static handler pair works the other
 * way, turning a Java call into a call on the managed implementer.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	/// <summary>
	/// Stands for a Java ExceptionParser that has no managed class of its own: GetDescription calls the
	/// Java method; Java calls on a managed IExceptionParser come in through the handler below.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionParser", DoNotGenerateAcw=true)]
	internal class IExceptionParserInvoker : global::Java.Lang.Object, IExceptionParser {

		/// <summary>
		/// Resolved once when the type is first used. Only Validate reads it, to test handles
		/// against the interface itself rather than against an implementing class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionParser");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IExceptionParserInvoker); }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.ExceptionParser"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IExceptionParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes from the live object, so lookups hit whatever Java class implements
			// the interface. The local reference is promoted to a global one because it must
			// outlive this JNI call, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			// Built on the first request and kept, so every later Java call reuses one delegate.
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Analytics.Tracking.Android.IExceptionParser __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.IExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDescription (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		public unsafe string GetDescription (string p0, global::Java.Lang.Throwable p1)
		{
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The returned local reference goes to GetString with TransferLocalRef, so the
			// conversion releases it. native_p0 is deleted only afterwards, since Java reads it
			// during the call.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
