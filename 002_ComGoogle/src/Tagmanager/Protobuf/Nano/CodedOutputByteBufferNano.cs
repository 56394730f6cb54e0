using System;
using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='CodedOutputByteBufferNano']"
	/// <summary>
	/// The buffer a message is written to. The bindings only pass it through, so no member of it is bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano", DoNotGenerateAcw=true)]
	public sealed partial class CodedOutputByteBufferNano : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CodedOutputByteBufferNano); }
		}

		internal CodedOutputByteBufferNano (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
