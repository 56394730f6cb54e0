using System;
using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='UnknownFieldData']"
	/// <summary>
	/// One field a message kept without knowing it; WireFormatNano's list arguments hold these.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/UnknownFieldData", DoNotGenerateAcw=true)]
	public sealed partial class UnknownFieldData : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/UnknownFieldData", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UnknownFieldData); }
		}

		internal UnknownFieldData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
