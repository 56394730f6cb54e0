// Stands in for the Android platform: Java throwables as .NET exceptions (Java.Lang.Throwable, Java.Lang.Exception).
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// Unlike Mono.Android, there are no public constructors here, so a Throwable can only be made
	/// around an existing Java reference.
	/// </summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : System.Exception, IJavaObject
	{
		private static IntPtr java_class_handle;
		private static IntPtr id_getMessage;
		private IntPtr _handle;

		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			_handle = JavaVm.Bind (this, javaReference, transfer);
		}

		public IntPtr Handle {
			get { return _handle; }
		}

		/// <summary>The Java getMessage().</summary>
		public override string Message {
			get {
				if (id_getMessage == IntPtr.Zero)
					id_getMessage = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Throwable", ref java_class_handle), "getMessage", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessage), JniHandleOwnership.TransferLocalRef);
			}
		}

		public void Dispose ()
		{
			if (_handle != IntPtr.Zero)
				JavaVm.Unbind (this, _handle);
			_handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : Throwable
	{
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
