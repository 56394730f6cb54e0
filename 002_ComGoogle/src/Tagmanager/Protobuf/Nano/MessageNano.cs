/*
 * Lets managed code use the Java base message class. Static helpers move messages to and from
 * managed byte arrays, compare two messages and call Java to merge data into a message, while the
 * size properties read values from the Java object. The abstract MergeFrom and WriteTo let managed
 * subclasses supply the parsing and writing that Java calls back into through the n_ callbacks,
 * whose delegates the Get...Handler methods build on first request. Each Java method or
 * constructor ID is looked up once and kept in a static tied to class_ref. Byte arrays are copied
 * into a new Java array before a call and copied back afterwards.
 */
using System;

using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']"
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/MessageNano", DoNotGenerateAcw=true)]
	public abstract partial class MessageNano : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference; FindClass fills it on the first read of class_ref
		/// and returns it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/MessageNano", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, names the class that nonvirtual calls target when a managed
		/// subclass is the runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MessageNano); }
		}

		/// <summary>
		/// Wraps an existing Java object without creating one; ExtendableMessageNano's wrapping
		/// constructor passes its arguments through here.
		/// </summary>
		protected MessageNano (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/constructor[@name='MessageNano' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MessageNano ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means a Java peer is attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object comes from the Java class registered for the
			// runtime type rather than from this class.
			if (GetType () != typeof (MessageNano)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Reached only when the runtime type is exactly MessageNano; the constructor ID is
			// cached after the first lookup, and SetHandle takes over the new local reference.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate the runtime uses when Java calls getCachedSize on a managed subclass;
		/// GetGetCachedSizeHandler builds it once and this static keeps it alive.
		/// </summary>
		static Delegate cb_getCachedSize;
		static IntPtr id_getCachedSize;
		#pragma warning disable 0169
		static Delegate GetGetCachedSizeHandler ()
		{
			if (cb_getCachedSize == null)
				cb_getCachedSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCachedSize);
			return cb_getCachedSize;
		}

		/// <summary>
		/// Finds the managed peer without taking over Java's reference and returns its CachedSize,
		/// which may be a managed override.
		/// </summary>
		static int n_GetCachedSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano __this = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CachedSize;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='getCachedSize' and count(parameter)=0]"
		public virtual unsafe int CachedSize {
			[Register ("getCachedSize", "()I", "GetGetCachedSizeHandler")]
			get {
				if (id_getCachedSize == IntPtr.Zero)
					id_getCachedSize = JNIEnv.GetMethodID (class_ref, "getCachedSize", "()I");
				// Same dispatch rule as the other virtual members: for a managed subclass whose
				// override calls the base, the nonvirtual call runs the Java getCachedSize rather
				// than re-entering the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getCachedSize);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCachedSize", "()I"));
			}
		}

		static Delegate cb_getSerializedSize;
		static IntPtr id_getSerializedSize;
		#pragma warning disable 0169
		static Delegate GetGetSerializedSizeHandler ()
		{
			if (cb_getSerializedSize == null)
				cb_getSerializedSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSerializedSize);
			return cb_getSerializedSize;
		}

		/// <summary>
		/// Same callback pattern as n_GetCachedSize, here returning the managed SerializedSize.
		/// </summary>
		static int n_GetSerializedSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano __this = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SerializedSize;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='getSerializedSize' and count(parameter)=0]"
		public virtual unsafe int SerializedSize {
			[Register ("getSerializedSize", "()I", "GetGetSerializedSizeHandler")]
			get {
				if (id_getSerializedSize == IntPtr.Zero)
					id_getSerializedSize = JNIEnv.GetMethodID (class_ref, "getSerializedSize", "()I");
				// A nonvirtual call on ThresholdClass runs the Java getSerializedSize even when a
				// managed override is the caller.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getSerializedSize);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerializedSize", "()I"));
			}
		}

		static IntPtr id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='mergeFrom' and count(parameter)=2 and parameter[1][@type='com.google.tagmanager.protobuf.nano.MessageNano'] and parameter[2][@type='byte[]']]"
		[Register ("mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;[B)Lcom/google/tagmanager/protobuf/nano/MessageNano;", "")]
		public static unsafe global::Java.Lang.Object MergeFrom (global::Java.Lang.Object p0, byte[] p1)
		{
			if (id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayB == IntPtr.Zero)
				id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayB = JNIEnv.GetStaticMethodID (class_ref, "mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;[B)Lcom/google/tagmanager/protobuf/nano/MessageNano;");
			// p0 gets a temporary local reference and p1 is copied into a new Java byte array,
			// since the static JNI call takes only JNI handles.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// The result is wrapped as Java.Lang.Object, which takes over its local reference.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayB, new JValue (native_p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			// Copy-back and release happen only for a non-null p1: any bytes Java changed in its
			// array are written back into p1, so afterwards p1 matches the Java array.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static IntPtr id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='mergeFrom' and count(parameter)=4 and parameter[1][@type='com.google.tagmanager.protobuf.nano.MessageNano'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;[BII)Lcom/google/tagmanager/protobuf/nano/MessageNano;", "")]
		public static unsafe global::Java.Lang.Object MergeFrom (global::Java.Lang.Object p0, byte[] p1, int p2, int p3)
		{
			if (id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII == IntPtr.Zero)
				id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII = JNIEnv.GetStaticMethodID (class_ref, "mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;[BII)Lcom/google/tagmanager/protobuf/nano/MessageNano;");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// p2 and p3 reach Java unchanged as int arguments; the reference and array handling
			// match the two-argument overload.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		static Delegate cb_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_;
		static IntPtr id_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_;
		#pragma warning disable 0169
		static Delegate GetMergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_Handler ()
		{
			if (cb_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_ == null)
				cb_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_MergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_);
			return cb_mergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_;
		}

		/// <summary>
		/// Java-to-managed entry for mergeFrom: it looks up the managed peers without ownership
		/// transfer, runs the managed MergeFrom override and returns a new local reference to its
		/// result.
		/// </summary>
		static IntPtr n_MergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano __this = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MergeFrom (p0));
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='mergeFrom' and count(parameter)=1 and parameter[1][@type='com.google.tagmanager.protobuf.nano.CodedInputByteBufferNano']]"
		[Register ("mergeFrom", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;)Lcom/google/tagmanager/protobuf/nano/MessageNano;", "GetMergeFrom_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_Handler")]
		public abstract global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano MergeFrom (global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano p0);

		static IntPtr id_messageNanoEquals_Lcom_google_tagmanager_protobuf_nano_MessageNano_Lcom_google_tagmanager_protobuf_nano_MessageNano_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='messageNanoEquals' and count(parameter)=2 and parameter[1][@type='com.google.tagmanager.protobuf.nano.MessageNano'] and parameter[2][@type='com.google.tagmanager.protobuf.nano.MessageNano']]"
		[Register ("messageNanoEquals", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;Lcom/google/tagmanager/protobuf/nano/MessageNano;)Z", "")]
		public static unsafe bool MessageNanoEquals (global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano p0, global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano p1)
		{
			if (id_messageNanoEquals_Lcom_google_tagmanager_protobuf_nano_MessageNano_Lcom_google_tagmanager_protobuf_nano_MessageNano_ == IntPtr.Zero)
				id_messageNanoEquals_Lcom_google_tagmanager_protobuf_nano_MessageNano_Lcom_google_tagmanager_protobuf_nano_MessageNano_ = JNIEnv.GetStaticMethodID (class_ref, "messageNanoEquals", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;Lcom/google/tagmanager/protobuf/nano/MessageNano;)Z");
			// Both messages go straight into JValue arguments, so no temporary references are
			// created or released.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_messageNanoEquals_Lcom_google_tagmanager_protobuf_nano_MessageNano_Lcom_google_tagmanager_protobuf_nano_MessageNano_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		static IntPtr id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='toByteArray' and count(parameter)=1 and parameter[1][@type='com.google.tagmanager.protobuf.nano.MessageNano']]"
		[Register ("toByteArray", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;)[B", "")]
		public static byte[] ToByteArray (global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano p0)
		{
			if (id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_ == IntPtr.Zero)
				id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_ = JNIEnv.GetStaticMethodID (class_ref, "toByteArray", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;)[B");
			// GetArray copies the returned Java byte array into a new managed byte[] and takes
			// over the local reference; typeof(byte) selects the element type.
			byte[] __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static IntPtr id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='toByteArray' and count(parameter)=4 and parameter[1][@type='com.google.tagmanager.protobuf.nano.MessageNano'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("toByteArray", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;[BII)V", "")]
		public static unsafe void ToByteArray (global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano p0, byte[] p1, int p2, int p3)
		{
			if (id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII == IntPtr.Zero)
				id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII = JNIEnv.GetStaticMethodID (class_ref, "toByteArray", "(Lcom/google/tagmanager/protobuf/nano/MessageNano;[BII)V");
			// Java writes into this temporary Java array, not into p1 itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_toByteArray_Lcom_google_tagmanager_protobuf_nano_MessageNano_arrayBII, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			// The copy-back is how the written bytes reach the caller: with a 10-byte p1, whatever
			// Java stored in its 10-byte copy is copied into p1 here before the array is released.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for Java calls to writeTo on a managed subclass; it is kept in this static so
		/// it is built only once.
		/// </summary>
		static Delegate cb_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_;
		static IntPtr id_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_;
		#pragma warning disable 0169
		static Delegate GetWriteTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_Handler ()
		{
			if (cb_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ == null)
				cb_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_);
			return cb_writeTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_;
		}

		/// <summary>
		/// Looks up the managed peers without ownership transfer and runs the managed WriteTo
		/// override; nothing is returned to Java.
		/// </summary>
		static void n_WriteTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano __this = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Tagmanager.Protobuf.Nano.CodedOutputByteBufferNano p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.CodedOutputByteBufferNano> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteTo (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='MessageNano']/method[@name='writeTo' and count(parameter)=1 and parameter[1][@type='com.google.tagmanager.protobuf.nano.CodedOutputByteBufferNano']]"
		[Register ("writeTo", "(Lcom/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano;)V", "GetWriteTo_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_Handler")]
		public abstract void WriteTo (global::Com.Google.Tagmanager.Protobuf.Nano.CodedOutputByteBufferNano p0);

	}
}
