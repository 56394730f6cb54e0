/*
 * Wraps a Java object that implements the zbarwrap ZBarWrapperI interface so that managed code can
 * call it, and lets Java call back into a managed implementation. Each outgoing call looks up a
 * JNI method ID on the object's own class, caches it, and invokes it on the wrapped handle. Each
 * incoming call arrives at a static n_ method, which turns the raw JNI pointers back into the
 * managed IZBarWrapperI and forwards the call. The constructor validates the handle and takes a
 * global class reference before any method can run, and Dispose releases that reference.
 */
using System;
using Android.Runtime;

namespace Com.Evrerio.Zbarwrap {

	/// <summary>
	/// Stands for a Java ZBarWrapperI that has no managed class of its own: each member calls the Java
	/// method. The scanner's calls on a managed IZBarWrapperI come in through the handlers below,
	/// which the connectors of IZBarWrapperI's Register attributes name.
	/// </summary>
	[global::Android.Runtime.Register ("com/evrerio/zbarwrap/ZBarWrapperI", DoNotGenerateAcw=true)]
	internal class IZBarWrapperIInvoker : global::Java.Lang.Object, IZBarWrapperI {

		/// <summary>
		/// Resolved once per process; Validate checks instances against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/evrerio/zbarwrap/ZBarWrapperI");

		/// <summary>
		/// The runtime class of this particular object, not the interface class held in
		/// java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IZBarWrapperIInvoker); }
		}

		/// <summary>
		/// A global reference owned by this instance, so it stays valid across calls until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Runs before the base constructor takes ownership of the handle, so a handle of the wrong
		/// Java type is rejected up front.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.evrerio.zbarwrap.ZBarWrapperI"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is cleared after the delete, so a second Dispose cannot free the reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IZBarWrapperIInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame; it is promoted to a global one and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_barcodeCanceled;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request and reused after that.
		/// </summary>
		static Delegate GetBarcodeCanceledHandler ()
		{
			if (cb_barcodeCanceled == null)
				cb_barcodeCanceled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_BarcodeCanceled);
			return cb_barcodeCanceled;
		}

		static void n_BarcodeCanceled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the calling Java frame.
			global::Com.Evrerio.Zbarwrap.IZBarWrapperI __this = global::Java.Lang.Object.GetObject<global::Com.Evrerio.Zbarwrap.IZBarWrapperI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BarcodeCanceled ();
		}
#pragma warning restore 0169

		IntPtr id_barcodeCanceled;
		public unsafe void BarcodeCanceled ()
		{
			// "()V" is the JNI signature for no arguments and a void return.
			if (id_barcodeCanceled == IntPtr.Zero)
				id_barcodeCanceled = JNIEnv.GetMethodID (class_ref, "barcodeCanceled", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_barcodeCanceled);
		}

		static Delegate cb_barcodeRead_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBarcodeRead_Ljava_lang_String_Handler ()
		{
			if (cb_barcodeRead_Ljava_lang_String_ == null)
				cb_barcodeRead_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BarcodeRead_Ljava_lang_String_);
			return cb_barcodeRead_Ljava_lang_String_;
		}

		static void n_BarcodeRead_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Evrerio.Zbarwrap.IZBarWrapperI __this = global::Java.Lang.Object.GetObject<global::Com.Evrerio.Zbarwrap.IZBarWrapperI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BarcodeRead (p0);
		}
#pragma warning restore 0169

		IntPtr id_barcodeRead_Ljava_lang_String_;
		public unsafe void BarcodeRead (string p0)
		{
			if (id_barcodeRead_Ljava_lang_String_ == IntPtr.Zero)
				id_barcodeRead_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "barcodeRead", "(Ljava/lang/String;)V");
			// The Java string is a local reference; it is deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_barcodeRead_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
