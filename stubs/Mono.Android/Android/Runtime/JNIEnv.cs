// Stands in for the Android platform: JNIEnv, the JNI calls of the Java bindings, answered by the Java VM stand-in (JavaVm).
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		#region Classes, fields and method ids

		public static IntPtr FindClass (string classname)
		{
			return JavaVm.NewRef (JavaVm.FindClass (classname), true);
		}

		/// <summary>The cached class handle, looked up once.</summary>
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return JavaVm.NewRef (JavaVm.Resolve (jobject).Class, false);
		}

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			// A null object gives false here. JNI's IsInstanceOf answers true for null, since null
			// can be cast to any class.
			return jobject != IntPtr.Zero && JavaVm.Resolve (jobject).Class.IsAssignableTo ((JavaClass) JavaVm.Resolve (jclass));
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JavaVm.Resolve (jobject).Class.Name.Replace ('/', '.');
		}

		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig)
		{
			var cls = (JavaClass) JavaVm.Resolve (jclass);
			return JavaVm.IdOf (cls.FindField (name, sig, true), "F " + cls.Name + "." + name + ":" + sig);
		}

		public static IntPtr GetFieldID (IntPtr jclass, string name, string sig)
		{
			var cls = (JavaClass) JavaVm.Resolve (jclass);
			return JavaVm.IdOf (cls.FindField (name, sig, false), "f " + cls.Name + "." + name + ":" + sig);
		}

		/// <summary>Any method has an id; one without a body answers its return type's default value.</summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			var cls = (JavaClass) JavaVm.Resolve (kls);
			return JavaVm.IdOf (new JavaVm.MethodId { Class = cls, Name = name, Signature = signature }, "M " + cls.Name + "." + name + signature);
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig)
		{
			// This gives the same id as GetMethodID, so nothing checks that the method is static.
			// Real JNI fails with NoSuchMethodError when no static method has that name and
			// signature.
			return GetMethodID (jclass, name, sig);
		}

		#endregion

		#region Fields

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
		{
			return JavaVm.NewRef (FieldOf (jfieldID).Value, false);
		}

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val)
		{
			var value = JavaVm.Resolve (val);
			lock (JavaVm.Lock)
				FieldOf (jfieldID).Value = value;
		}

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID)
		{
			return JavaVm.NewRef (JavaVm.Resolve (jobject) [FieldOf (jfieldID).Name], false);
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val)
		{
			JavaVm.Resolve (jobject) [FieldOf (jfieldID).Name] = JavaVm.Resolve (val);
		}

		private static JavaClass.Field FieldOf (IntPtr jfieldID)
		{
			return (JavaClass.Field) JavaVm.Target (jfieldID);
		}

		#endregion

		#region References

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : NewLocalRef (value.Handle);
		}

		public static IntPtr NewLocalRef (IntPtr jobject)
		{
			return JavaVm.NewRef (JavaVm.Target (jobject), false);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return JavaVm.NewRef (JavaVm.Target (jobject), true);
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			JavaVm.DeleteRef (jobject, false);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			JavaVm.DeleteRef (jobject, true);
		}

		#endregion

		#region Object creation

		/// <summary>A new Java object of the managed type's own Java class (for a managed subclass of a bound class).</summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return JavaVm.NewRef (JavaVm.NewObject (JavaVm.ClassForType (type)), false);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return JavaVm.NewRef (JavaVm.NewObject ((JavaClass) JavaVm.Resolve (jclass)), false);
		}

		/// <summary>Runs the Java constructor of that signature found from the object's class up.</summary>
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			var obj = JavaVm.Resolve (instance);
			JavaVm.Invoke (obj, obj.Class, "<init>", jniCtorSignature, false, Arguments (jniCtorSignature, constructorParameters));
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);
		}

		#endregion

		#region Static calls

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVm.NewRef (Call (IntPtr.Zero, jclass, jmethod, false, parms), false);
		}

		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (bool) Call (IntPtr.Zero, jclass, jmethod, false, parms);
		}

		public static unsafe bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			return CallStaticBooleanMethod (jclass, jmethod, ToArray (jmethod, parms));
		}

		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (int) Call (IntPtr.Zero, jclass, jmethod, false, parms);
		}

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			Call (IntPtr.Zero, jclass, jmethod, false, parms);
		}

		#endregion

		#region Instance calls (virtual, and non-virtual to a given class)

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVm.NewRef (Call (jobject, IntPtr.Zero, jmethod, true, parms), false);
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVm.NewRef (Call (jobject, jclass, jmethod, false, parms), false);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (int) Call (jobject, IntPtr.Zero, jmethod, true, parms);
		}

		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return (int) Call (jobject, jclass, jmethod, false, parms);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			Call (jobject, IntPtr.Zero, jmethod, true, parms);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			CallVoidMethod (jobject, jmethod, ToArray (jmethod, parms));
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			Call (jobject, jclass, jmethod, false, parms);
		}

		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			CallNonvirtualVoidMethod (jobject, jclass, jmethod, ToArray (jmethod, parms));
		}

		/// <summary>Static when there is no object; else virtual from the object's class, or non-virtual from the given class.</summary>
		private static object Call (IntPtr jobject, IntPtr jclass, IntPtr jmethod, bool isVirtual, JValue[] parms)
		{
			var method = (JavaVm.MethodId) JavaVm.Target (jmethod);
			var self = JavaVm.Resolve (jobject);
			var start = jclass == IntPtr.Zero ? method.Class : (JavaClass) JavaVm.Resolve (jclass);
			return JavaVm.Invoke (self, start, method.Name, method.Signature, isVirtual, Arguments (method.Signature, parms));
		}

		private static unsafe JValue[] ToArray (IntPtr jmethod, JValue* parms)
		{
			var args = new JValue [JavaVm.ParameterTypes (((JavaVm.MethodId) JavaVm.Target (jmethod)).Signature).Count];
			for (int i = 0; i < args.Length; i++)
				args [i] = parms [i];
			return args;
		}

		/// <summary>The JValues read as the signature's parameter types (objects resolved from their handles).</summary>
		private static object[] Arguments (string signature, JValue[] parms)
		{
			List<string> types = JavaVm.ParameterTypes (signature);
			var args = new object [types.Count];
			for (int i = 0; i < args.Length && i < parms.Length; i++) {
				JValue v = parms [i];
				switch (types [i][0]) {
				case 'Z': args [i] = v.z; break;
				case 'B': args [i] = v.b; break;
				case 'C': args [i] = v.c; break;
				case 'S': args [i] = v.s; break;
				case 'I': args [i] = v.i; break;
				case 'J': args [i] = v.j; break;
				case 'F': args [i] = v.f; break;
				case 'D': args [i] = v.d; break;
				default: args [i] = JavaVm.Resolve (v.l); break;
				}
			}
			return args;
		}

		#endregion

		#region Strings and arrays

		public static IntPtr NewString (string text)
		{
			return JavaVm.NewRef (JavaVm.NewString (text), false);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			string s = (string) JavaVm.Resolve (value).Value;
			// Only a transferred local ref is deleted. With TransferGlobalRef the handle stays,
			// whereas Xamarin.Android deletes a transferred global ref as well.
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return s;
		}

		public static IntPtr NewArray (byte[] array)
		{
			return JavaVm.NewRef (JavaVm.NewArray (typeof (byte), array), false);
		}

		/// <summary>Copies the Java array's elements into the managed array.</summary>
		public static void CopyArray (IntPtr src, byte[] dest)
		{
			var values = (Array) JavaVm.Resolve (src).Value;
			Array.Copy (values, dest, Math.Min (values.Length, dest.Length));
		}

		/// <summary>A managed copy of the Java array, its elements as the element type.</summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			Array copy = JavaVm.ToManagedArray (JavaVm.Resolve (array_ptr), element_type);
			// As in GetString, only TransferLocalRef deletes the handle. A transferred global ref
			// is kept here, unlike in Xamarin.Android.
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (array_ptr);
			return copy;
		}

		#endregion
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate Java calls for a managed override. In the stand-in the VM calls it directly, so a
		/// managed exception reaches the Java caller's own caller as it is.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
