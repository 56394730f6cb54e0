// Stands in for the Android platform: a JNI argument (JValue) and who owns a JNI handle (JniHandleOwnership).
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal sbyte b;
		[FieldOffset (0)] internal char c;
		[FieldOffset (0)] internal short s;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (int value) : this ()
		{
			i = value;
		}

		public JValue (long value) : this ()
		{
			j = value;
		}

		public JValue (IntPtr value) : this ()
		{
			l = value;
		}

		/// <summary>The object's handle (zero for null); the object keeps owning it.</summary>
		public JValue (IJavaObject value) : this ()
		{
			l = value == null ? IntPtr.Zero : value.Handle;
		}
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1
	}
}
