/*
 * Gives the abstract extendable message a concrete managed type, so a Java object with no matching
 * managed subclass can still be wrapped. ThresholdType is this type, so the inherited virtual
 * members always take the normal virtual path. MergeFrom and WriteTo call the Java methods
 * virtually, so the Java object's own implementation runs.
 */
using System;

using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']"
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/ExtendableMessageNano", DoNotGenerateAcw=true)]
	internal partial class ExtendableMessageNanoInvoker : global::Com.Google.Tagmanager.Protobuf.Nano.ExtendableMessageNano {

		/// <summary>
		/// Wraps an existing Java handle; it is the only constructor here, so this type never
		/// creates a Java object itself.
		/// </summary>
		public ExtendableMessageNanoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExtendableMessageNanoInvoker); }
		}

		static IntPtr id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']/method[@name='mergeFrom' and count(parameter)=1 and parameter[1][@type='com.google.tagmanager.protobuf.nano.CodedInputByteBufferNano']]"
		[Register ("mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;)Lcom/google/tagmanager/protobuf/nano/MessageNano;", "GetMergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_Handler")]
		public override unsafe global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano MergeFrom (global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano p0)
		{
			// The method ID is looked up against class_ref, the extendable message's Java class,
			// and cached in this type's own static.
			if (id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_ == IntPtr.Zero)
				id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_ = JNIEnv.GetMethodID (class_ref, "mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;)Lcom/google/tagmanager/protobuf/nano/MessageNano;");
			// GetObject takes over the returned local reference, so no explicit release follows.
			global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano> (JNIEnv.CallObjectMethod  (Handle, id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']/method[@name='writeTo' and count(parameter)=1 and parameter[1][@type='com.google.tagmanager.protobuf.nano.CodedOutputByteBufferNano']]"
		[Register ("writeTo", "(Lcom/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano;)V", "GetWriteTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_Handler")]
		public override unsafe void WriteTo (global::Com.Google.Tagmanager.Protobuf.Nano.CodedOutputByteBufferNano p0)
		{
			if (id_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ == IntPtr.Zero)
				id_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ = JNIEnv.GetMethodID (class_ref, "writeTo", "(Lcom/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano;)V");
			// The argument goes straight into a JValue and nothing is returned, so there is no
			// temporary reference to release.
			JNIEnv.CallVoidMethod (Handle, id_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_, new JValue (p0));
		}

	}
}
