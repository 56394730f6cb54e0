using System;
using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='Extension']"
	/// <summary>
	/// An extension field of an ExtendableMessageNano (Extension&lt;M, T&gt; in Java; the type arguments are erased).
	/// </summary>
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/Extension", DoNotGenerateAcw=true)]
	public partial class Extension : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/Extension", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Extension); }
		}

		protected Extension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
