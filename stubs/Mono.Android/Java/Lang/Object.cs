// Stands in for the Android platform: the base class of every Java-backed type (Java.Lang.Object).
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// A managed object made in C# gets its Java side (in the Java VM stand-in) when its Handle is first
	/// asked for; one made for a Java object (by a binding) stands for that object.
	/// </summary>
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable
	{
		private static IntPtr java_class_handle;
		private IntPtr _handle;
		private bool _bound;

		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			_bound = true;
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get {
				lock (JavaVm.Lock) {
					if (_handle == IntPtr.Zero && !_bound) {
						_bound = true;
						_handle = JavaVm.NewPeer (this);
					}
					return _handle;
				}
			}
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			_bound = true;
			_handle = JavaVm.Bind (this, value, transfer);
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>The managed object that stands for the Java object behind the handle (made on first use).</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JavaVm.GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}

		/// <summary>Lets go of the Java object; a later GetObject for it makes a new managed object.</summary>
		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
			lock (JavaVm.Lock) {
				if (_handle != IntPtr.Zero)
					JavaVm.Unbind (this, _handle);
				_handle = IntPtr.Zero;
				_bound = true;
			}
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	/// <summary>A Java string; what a C# string becomes when assigned to a Java.Lang.Object.</summary>
	public sealed class String : Object
	{
		private readonly string _value;

		public String (string value)
		{
			_value = value ?? "";
		}

		public override string ToString ()
		{
			return _value;
		}

		public override bool Equals (object obj)
		{
			return obj is String s && s._value == _value;
		}

		public override int GetHashCode ()
		{
			return _value.GetHashCode ();
		}
	}
}
