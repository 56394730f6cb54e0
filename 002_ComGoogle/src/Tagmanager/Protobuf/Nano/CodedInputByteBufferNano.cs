using System;
using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='CodedInputByteBufferNano']"
	/// <summary>
	/// The buffer a message is read from. The bindings only pass it through, so no member of it is bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/CodedInputByteBufferNano", DoNotGenerateAcw=true)]
	public sealed partial class CodedInputByteBufferNano : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/CodedInputByteBufferNano", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CodedInputByteBufferNano); }
		}

		internal CodedInputByteBufferNano (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
