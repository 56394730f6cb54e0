// Stands in for the Android platform: the boxed Java primitives that binding arrays hold (java.lang.Boolean, Integer, Long, Float, Double).
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// Unlike Mono.Android, these classes have no value accessors (such as IntValue) and no public
	/// constructors here.
	/// </summary>
	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed class Boolean : Object
	{
		internal Boolean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw=true)]
	public sealed class Integer : Object
	{
		internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/lang/Long", DoNotGenerateAcw=true)]
	public sealed class Long : Object
	{
		internal Long (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/lang/Float", DoNotGenerateAcw=true)]
	public sealed class Float : Object
	{
		internal Float (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/lang/Double", DoNotGenerateAcw=true)]
	public sealed class Double : Object
	{
		internal Double (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
