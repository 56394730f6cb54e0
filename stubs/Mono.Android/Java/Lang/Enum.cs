// Stands in for the Android platform: java.lang.Enum, the base of the bound Java enums (name and ordinal come from the Java side).
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Enum", DoNotGenerateAcw=true)]
	public abstract class Enum : Object
	{
		private static IntPtr java_class_handle;
		private static IntPtr id_name;
		private static IntPtr id_ordinal;

		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Enum", ref java_class_handle), "name", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
		}

		public int Ordinal ()
		{
			if (id_ordinal == IntPtr.Zero)
				id_ordinal = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Enum", ref java_class_handle), "ordinal", "()I");
			return JNIEnv.CallIntMethod (Handle, id_ordinal);
		}
	}
}
