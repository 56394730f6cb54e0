/*
 * Exposes a Java class to managed code over JNI: a constructor, a camera getter, a static
 * availability check, and calls to start and stop scanning. The Java side can also call managed
 * overrides through the handler delegates named in the Register attributes. The class handle and
 * every method ID are looked up on first use and cached in static fields that all instances share.
 * Each instance call compares the runtime type with ThresholdType. An exact match makes a normal
 * virtual call. A managed subclass instead makes a nonvirtual call into the Java implementation,
 * so a subclass override that calls base does not dispatch back into itself.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Evrerio.Zbarwrap
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evrerio.zbarwrap']/class[@name='ZBarWrapper']"
	[global::Android.Runtime.RegisterAttribute ("com/evrerio/zbarwrap/ZBarWrapper", DoNotGenerateAcw=true)]
	public class ZBarWrapper : global::Java.Lang.Object {

		/// <summary>
		/// Filled by FindClass on first access to class_ref and reused after that by every instance
		/// and by the static method.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup below depends on this, so the class is resolved at most once and
		/// then served from java_class_handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evrerio/zbarwrap/ZBarWrapper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Target class for the nonvirtual calls made when the runtime type is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each instance member to choose between virtual and nonvirtual
		/// dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ZBarWrapper); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java reference; transfer says whether the
		/// wrapper takes ownership of that reference.
		/// </summary>
		protected ZBarWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evrerio.zbarwrap']/class[@name='ZBarWrapper']/constructor[@name='ZBarWrapper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZBarWrapper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own mapped Java type, found from
				// GetType(), rather than of this class.
				if (GetType () != typeof (ZBarWrapper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs only after SetHandle, because it operates on Handle.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is resolved once and then reused for every later instance of
				// this exact type.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference from StartCreateInstance is handed to the wrapper with
				// TransferLocalRef, so the wrapper owns it from here on.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getCameraInstance;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name in the getter's Register attribute. It builds the
		/// delegate once and returns the same one on later calls.
		/// </summary>
		static Delegate GetGetCameraInstanceHandler ()
		{
			if (cb_getCameraInstance == null)
				cb_getCameraInstance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraInstance);
			return cb_getCameraInstance;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper for native__this without taking
		/// ownership, reads the property that may be overridden, and returns a new local reference
		/// to Java.
		/// </summary>
		static IntPtr n_GetCameraInstance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evrerio.Zbarwrap.ZBarWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Evrerio.Zbarwrap.ZBarWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CameraInstance);
		}
#pragma warning restore 0169

		static IntPtr id_getCameraInstance;
		public virtual unsafe global::Android.Hardware.Camera CameraInstance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evrerio.zbarwrap']/class[@name='ZBarWrapper']/method[@name='getCameraInstance' and count(parameter)=0]"
			[Register ("getCameraInstance", "()Landroid/hardware/Camera;", "GetGetCameraInstanceHandler")]
			get {
				// Resolved against class_ref, not against the subclass, so the cached ID always
				// refers to this class's method.
				if (id_getCameraInstance == IntPtr.Zero)
					id_getCameraInstance = JNIEnv.GetMethodID (class_ref, "getCameraInstance", "()Landroid/hardware/Camera;");


				// In the subclass case the method ID is looked up again against ThresholdClass on
				// every call. The resulting local reference is owned by the returned Camera
				// wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (JNIEnv.CallObjectMethod  (Handle, id_getCameraInstance), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraInstance", "()Landroid/hardware/Camera;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static IntPtr id_isCameraAvailable_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evrerio.zbarwrap']/class[@name='ZBarWrapper']/method[@name='isCameraAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isCameraAvailable", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsCameraAvailable (global::Android.Content.Context p0)
		{
			// A static method cannot be overridden, so the call needs no dispatch choice and the
			// cached static ID is used directly.
			if (id_isCameraAvailable_Landroid_content_Context_ == IntPtr.Zero)
				id_isCameraAvailable_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isCameraAvailable", "(Landroid/content/Context;)Z");
			try {
				// Single argument slot on the stack, holding the context reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isCameraAvailable_Landroid_content_Context_, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_killScanner;
#pragma warning disable 0169
		static Delegate GetKillScannerHandler ()
		{
			// The delegate is created once, so later calls return the same instance.
			if (cb_killScanner == null)
				cb_killScanner = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_KillScanner);
			return cb_killScanner;
		}

		static void n_KillScanner (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the Java caller; the wrapper does not
			// release it.
			global::Com.Evrerio.Zbarwrap.ZBarWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Evrerio.Zbarwrap.ZBarWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.KillScanner ();
		}
#pragma warning restore 0169

		static IntPtr id_killScanner;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evrerio.zbarwrap']/class[@name='ZBarWrapper']/method[@name='killScanner' and count(parameter)=0]"
		[Register ("killScanner", "()V", "GetKillScannerHandler")]
		public virtual unsafe void KillScanner ()
		{
			if (id_killScanner == IntPtr.Zero)
				id_killScanner = JNIEnv.GetMethodID (class_ref, "killScanner", "()V");
			try {

				// Uses the same dispatch rule as CameraInstance: a virtual call for this exact
				// type, a nonvirtual call for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_killScanner);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "killScanner", "()V"));
			} finally {
			}
		}

		static Delegate cb_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_;
#pragma warning disable 0169
		static Delegate GetStartScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_Handler ()
		{
			if (cb_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_ == null)
				cb_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, IntPtr>) n_StartScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_);
			return cb_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_;
		}

		/// <summary>
		/// Converts each JNI argument before calling the override, without taking ownership of any
		/// of them. Objects go through GetObject, strings through GetString, and the three ints
		/// pass through unchanged. The last argument is wrapped as the listener interface.
		/// </summary>
		static void n_StartScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4, int p5, int p6, IntPtr native_p7)
		{
			global::Com.Evrerio.Zbarwrap.ZBarWrapper __this = global::Java.Lang.Object.GetObject<global::Com.Evrerio.Zbarwrap.ZBarWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.RelativeLayout p1 = global::Java.Lang.Object.GetObject<global::Android.Widget.RelativeLayout> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Evrerio.Zbarwrap.IZBarWrapperI p7 = global::Java.Lang.Object.GetObject<global::Com.Evrerio.Zbarwrap.IZBarWrapperI> (native_p7, JniHandleOwnership.DoNotTransfer);
			__this.StartScanner (p0, p1, p2, p3, p4, p5, p6, p7);
		}
#pragma warning restore 0169

		static IntPtr id_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evrerio.zbarwrap']/class[@name='ZBarWrapper']/method[@name='startScanner' and count(parameter)=8 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.widget.RelativeLayout'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='com.evrerio.zbarwrap.ZBarWrapperI']]"
		[Register ("startScanner", "(Landroid/app/Activity;Landroid/widget/RelativeLayout;Ljava/lang/String;Ljava/lang/String;IIILcom/evrerio/zbarwrap/ZBarWrapperI;)V", "GetStartScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_Handler")]
		public virtual unsafe void StartScanner (global::Android.App.Activity p0, global::Android.Widget.RelativeLayout p1, string p2, string p3, int p4, int p5, int p6, global::Com.Evrerio.Zbarwrap.IZBarWrapperI p7)
		{
			if (id_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_ == IntPtr.Zero)
				id_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_ = JNIEnv.GetMethodID (class_ref, "startScanner", "(Landroid/app/Activity;Landroid/widget/RelativeLayout;Ljava/lang/String;Ljava/lang/String;IIILcom/evrerio/zbarwrap/ZBarWrapperI;)V");
			// Managed strings become Java local references before the call and must outlive it;
			// the finally block releases them even if the call throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The eight slots must follow the JNI signature in order: activity, layout, two
				// strings, three ints, then the listener.
				JValue* __args = stackalloc JValue [8];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (p5);
				__args [6] = new JValue (p6);
				__args [7] = new JValue (p7);

				// Both branches pass the same argument array; only the method ID and the dispatch
				// kind differ.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startScanner_Landroid_app_Activity_Landroid_widget_RelativeLayout_Ljava_lang_String_Ljava_lang_String_IIILcom_evrerio_zbarwrap_ZBarWrapperI_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startScanner", "(Landroid/app/Activity;Landroid/widget/RelativeLayout;Ljava/lang/String;Ljava/lang/String;IIILcom/evrerio/zbarwrap/ZBarWrapperI;)V"), __args);
			} finally {
				// Deleting these references releases the two strings created above, so repeated
				// calls do not leave extra local references behind.
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

	}
}
