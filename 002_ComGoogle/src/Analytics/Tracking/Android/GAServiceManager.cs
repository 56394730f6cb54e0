/*
 * Exposes a Java singleton class to .NET through JNI, wrapping a Java object handle. The static
 * class reference and each Java method ID are looked up on first use and cached in static fields
 * for later calls. Each overridable method pairs a public wrapper with a static handler and an n_
 * callback, and the Register attributes bind the Java name and signature to those handlers so Java
 * can call back into managed overrides. Managed calls go virtual when the runtime type is exactly
 * this class and non-virtual otherwise.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GAServiceManager", DoNotGenerateAcw=true)]
	public class GAServiceManager : ServiceManager {
		/// <summary>
		/// Holds the JNI class reference; FindClass fills it through the ref parameter on first
		/// access and returns the stored value afterward.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GAServiceManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the hierarchy; each
		/// wrapper method compares GetType() against ThresholdType to choose its call style.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (GAServiceManager); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the new wrapper takes
		/// ownership of that JNI handle.
		/// </summary>
		protected GAServiceManager (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		static IntPtr id_getInstance;
		public new static GAServiceManager Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;", "GetGetInstanceHandler")]
			get {
				// A zero ID means the lookup has not yet run; after the first call the cached ID
				// is reused.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/google/analytics/tracking/android/GAServiceManager;");
				// TransferLocalRef hands the local reference returned by the static call to the
				// wrapper, so it is not released separately here.
				return global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_dispatchLocalHits;
#pragma warning disable 0169
		/// <summary>
		/// The handler name appears in the Register attribute; the delegate is built once and kept
		/// in a static field, so every request returns the same instance and it stays referenced.
		/// </summary>
		static Delegate GetDispatchLocalHitsHandler ()
		{
			if (cb_dispatchLocalHits == null)
				cb_dispatchLocalHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DispatchLocalHits);
			return cb_dispatchLocalHits;
		}

		static void n_DispatchLocalHits (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller still owns native__this; the call then reaches
			// whatever override the managed object's actual type defines.
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DispatchLocalHits ();
		}
#pragma warning restore 0169

		static IntPtr id_dispatchLocalHits;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='dispatchLocalHits' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispatchLocalHits", "()V", "GetDispatchLocalHitsHandler")]
		public override void DispatchLocalHits ()
		{
			if (id_dispatchLocalHits == IntPtr.Zero)
				id_dispatchLocalHits = JNIEnv.GetMethodID (class_ref, "dispatchLocalHits", "()V");
			// For a managed subclass, say Sub overriding DispatchLocalHits and calling base,
			// GetType() is Sub, so the else branch runs the Java implementation non-virtually; a
			// virtual call would route back through n_DispatchLocalHits into Sub's override again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dispatchLocalHits);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dispatchLocalHits", "()V"));
		}

		static Delegate cb_setForceLocalDispatch;
#pragma warning disable 0169
		static Delegate GetSetForceLocalDispatchHandler ()
		{
			if (cb_setForceLocalDispatch == null)
				cb_setForceLocalDispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetForceLocalDispatch);
			return cb_setForceLocalDispatch;
		}

		static void n_SetForceLocalDispatch (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetForceLocalDispatch ();
		}
#pragma warning restore 0169

		static IntPtr id_setForceLocalDispatch;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='setForceLocalDispatch' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setForceLocalDispatch", "()V", "GetSetForceLocalDispatchHandler")]
		public override void SetForceLocalDispatch ()
		{
			if (id_setForceLocalDispatch == IntPtr.Zero)
				id_setForceLocalDispatch = JNIEnv.GetMethodID (class_ref, "setForceLocalDispatch", "()V");
			// Same dispatch choice as DispatchLocalHits: virtual for exact instances, non-virtual
			// against ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setForceLocalDispatch);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForceLocalDispatch", "()V"));
		}

		static Delegate cb_setLocalDispatchPeriod_I;
#pragma warning disable 0169
		static Delegate GetSetLocalDispatchPeriod_IHandler ()
		{
			if (cb_setLocalDispatchPeriod_I == null)
				cb_setLocalDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLocalDispatchPeriod_I);
			return cb_setLocalDispatchPeriod_I;
		}

		static void n_SetLocalDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Google.Analytics.Tracking.Android.GAServiceManager __this = global::Java.Lang.Object.GetObject<Com.Google.Analytics.Tracking.Android.GAServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int arrives from Java unchanged and is passed straight to the managed method.
			__this.SetLocalDispatchPeriod (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setLocalDispatchPeriod_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GAServiceManager']/method[@name='setLocalDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setLocalDispatchPeriod", "(I)V", "GetSetLocalDispatchPeriod_IHandler")]
		public override void SetLocalDispatchPeriod (int p0)
		{
			if (id_setLocalDispatchPeriod_I == IntPtr.Zero)
				id_setLocalDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setLocalDispatchPeriod", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setLocalDispatchPeriod_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocalDispatchPeriod", "(I)V"), new JValue (p0));
		}

	}
}
