/*
 * Lets a managed subclass stand in for the Java ServiceManager abstract class. Its three
 * operations control local hit dispatch: dispatch now, force local dispatch, and set the dispatch
 * period. Each abstract method's Register attribute names a handler getter. When Java invokes the
 * method, that getter supplies a cached delegate to an n_ method, which finds the managed object
 * behind the Java reference and calls its override. The class reference is looked up once by name
 * and stored in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Tracking.Android {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']"
	/// <summary>
	/// The dispatch settings of the tracker's service; GAServiceManager is the one implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
	public abstract partial class ServiceManager : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first read and returns the stored handle on
		/// later reads.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/ServiceManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ServiceManager); }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether this wrapper takes
		/// over the reference.
		/// </summary>
		protected ServiceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_dispatchLocalHits;
#pragma warning disable 0169
		/// <summary>
		/// Its name must match the third string in DispatchLocalHits' Register attribute, because
		/// that string is how the handler is found.
		/// </summary>
		static Delegate GetDispatchLocalHitsHandler ()
		{
			if (cb_dispatchLocalHits == null)
				cb_dispatchLocalHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DispatchLocalHits);
			return cb_dispatchLocalHits;
		}

		static void n_DispatchLocalHits (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference with the Java caller. The result is this object's
			// managed subclass instance.
			global::Com.Google.Analytics.Tracking.Android.ServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DispatchLocalHits ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']/method[@name='dispatchLocalHits' and count(parameter)=0]"
		[Register ("dispatchLocalHits", "()V", "GetDispatchLocalHitsHandler")]
		public abstract void DispatchLocalHits ();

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
			global::Com.Google.Analytics.Tracking.Android.ServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetForceLocalDispatch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']/method[@name='setForceLocalDispatch' and count(parameter)=0]"
		[Register ("setForceLocalDispatch", "()V", "GetSetForceLocalDispatchHandler")]
		public abstract void SetForceLocalDispatch ();

		static Delegate cb_setLocalDispatchPeriod_I;
#pragma warning disable 0169
		static Delegate GetSetLocalDispatchPeriod_IHandler ()
		{
			// The delegate type's third parameter, an int, matches the (I)V signature in the
			// Register attribute below.
			if (cb_setLocalDispatchPeriod_I == null)
				cb_setLocalDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLocalDispatchPeriod_I);
			return cb_setLocalDispatchPeriod_I;
		}

		/// <summary>
		/// The Java int arrives as a plain C# int, so it is forwarded unchanged; no range check is
		/// made here.
		/// </summary>
		static void n_SetLocalDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.Analytics.Tracking.Android.ServiceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Tracking.Android.ServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLocalDispatchPeriod (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='ServiceManager']/method[@name='setLocalDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLocalDispatchPeriod", "(I)V", "GetSetLocalDispatchPeriod_IHandler")]
		public abstract void SetLocalDispatchPeriod (int p0);

	}
}
