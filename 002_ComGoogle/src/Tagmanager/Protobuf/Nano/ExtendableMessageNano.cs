/*
 * Lets managed code use a Java message class that can carry extensions. Each member looks up a JNI
 * field or method ID once, keeps it in a static, and then reads, writes or calls through JNI on
 * the object's Handle. Calls into Java go through UnknownFieldData, GetExtension and SetExtension.
 * Calls from Java come back through the static n_ callbacks, whose delegates the Get...Handler
 * methods named in the Register attributes build on first request. The virtual methods compare
 * GetType() with ThresholdType to choose between a normal and a nonvirtual Java call.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']"
	[global::Android.Runtime.Register ("com/google/tagmanager/protobuf/nano/ExtendableMessageNano", DoNotGenerateAcw=true)]
	public abstract partial class ExtendableMessageNano : global::Com.Google.Tagmanager.Protobuf.Nano.MessageNano {

		/// <summary>
		/// Cached JNI ID of the Java unknownFieldData field, zero until either accessor first runs;
		/// the getter and the setter share it, so whichever runs first fills it for both.
		/// </summary>
		static IntPtr unknownFieldData_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']/field[@name='unknownFieldData']"
		[Register ("unknownFieldData")]
		protected global::System.Collections.IList UnknownFieldData {
			get {
				if (unknownFieldData_jfieldId == IntPtr.Zero)
					unknownFieldData_jfieldId = JNIEnv.GetFieldID (class_ref, "unknownFieldData", "Ljava/util/List;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, unknownFieldData_jfieldId);
				// The local reference from GetObjectField is handed to the list wrapper, which
				// takes ownership of it, so it is not released here.
				return global::Android.Runtime.JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (unknownFieldData_jfieldId == IntPtr.Zero)
					unknownFieldData_jfieldId = JNIEnv.GetFieldID (class_ref, "unknownFieldData", "Ljava/util/List;");
				// The list becomes a temporary local reference only for SetField; the Java field
				// then holds the object itself, so the temporary reference is released at once.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);			JNIEnv.SetField (Handle, unknownFieldData_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Hides the base class's cache so this class keeps its own Java class reference, which
		/// FindClass fills on the first read of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/ExtendableMessageNano", ref java_class_handle);
			}
		}

		/// <summary>
		/// The virtual members use this together with ThresholdType: when the runtime type differs
		/// from ThresholdType, calls go nonvirtually to this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExtendableMessageNano); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected ExtendableMessageNano (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']/constructor[@name='ExtendableMessageNano' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ExtendableMessageNano ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means a Java peer is attached, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs the Java class registered for its own type, so the instance
			// is built from GetType() rather than from this class's constructor ID.
			if (GetType () != typeof (ExtendableMessageNano)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Runs only when the runtime type is exactly ExtendableMessageNano; the constructor ID
			// is cached, and SetHandle takes over the new object's local reference.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_;
		static IntPtr id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_;
		#pragma warning disable 0169
		static Delegate GetGetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Handler ()
		{
			if (cb_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_ == null)
				cb_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_);
			return cb_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_;
		}

		/// <summary>
		/// Called when Java invokes getExtension on a managed subclass: it finds the managed peers
		/// for the target and the argument without taking over Java's references, calls the managed
		/// GetExtension and returns a new local reference for Java.
		/// </summary>
		static IntPtr n_GetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.Tagmanager.Protobuf.Nano.ExtendableMessageNano __this = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.ExtendableMessageNano> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Tagmanager.Protobuf.Nano.Extension p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.Extension> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetExtension (p0));
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']/method[@name='getExtension' and count(parameter)=1 and parameter[1][@type='com.google.tagmanager.protobuf.nano.Extension']]"
		[Register ("getExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;)Ljava/lang/Object;", "GetGetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Handler")]
		public virtual unsafe global::Java.Lang.Object GetExtension (global::Com.Google.Tagmanager.Protobuf.Nano.Extension p0)
		{
			if (id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_ == IntPtr.Zero)
				id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_ = JNIEnv.GetMethodID (class_ref, "getExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;)Ljava/lang/Object;");
			global::Java.Lang.Object __ret;
			// An equal runtime type means no managed override is in play, so a normal virtual call
			// is made. Otherwise the call is nonvirtual on ThresholdClass, so a subclass calling
			// the base reaches the Java method instead of looping back into its own override.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;)Ljava/lang/Object;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_;
		static IntPtr id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetSetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_Handler ()
		{
			if (cb_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_ == null)
				cb_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_);
			return cb_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java-to-managed entry for setExtension: both arguments are looked up as managed objects
		/// without ownership transfer and passed to SetExtension, which may be a managed override.
		/// </summary>
		static void n_SetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Google.Tagmanager.Protobuf.Nano.ExtendableMessageNano __this = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.ExtendableMessageNano> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Tagmanager.Protobuf.Nano.Extension p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Tagmanager.Protobuf.Nano.Extension> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetExtension (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='ExtendableMessageNano']/method[@name='setExtension' and count(parameter)=2 and parameter[1][@type='com.google.tagmanager.protobuf.nano.Extension'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/lang/Object;)V", "GetSetExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetExtension (global::Com.Google.Tagmanager.Protobuf.Nano.Extension p0, global::Java.Lang.Object p1)
		{
			if (id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_ == IntPtr.Zero)
				id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/lang/Object;)V");
			// Only the value gets a temporary local reference, and it is released after the call
			// on either dispatch path.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/lang/Object;)V"), new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
