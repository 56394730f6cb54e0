/*
 * Exposes a Java class's static array fields and static helper methods to .NET through JNI. Each
 * property and method looks up its JNI field or method ID on first use and keeps it in a private
 * static IntPtr, so later calls skip the lookup. All members reach the Java class through
 * class_ref, which keeps its class handle in java_class_handle. Getters turn the field's Java
 * array into an IList through JavaArray, and setters write a new Java array built from the given
 * list. Methods that take an IList first turn it into a local java.util.List reference, make the
 * static call, and then delete that reference; arguments that are already Java-backed objects or
 * ints are passed straight through as JValue.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.Tagmanager.Protobuf.Nano {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']"
	[global::Android.Runtime.RegisterAttribute ("com/google/tagmanager/protobuf/nano/WireFormatNano", DoNotGenerateAcw=true)]
	public sealed class WireFormatNano : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI field ID for EMPTY_BOOLEAN_ARRAY. It stays IntPtr.Zero until the getter or
		/// setter first needs it, and is then reused for as long as the class is loaded. The getter
		/// and setter share it, so whichever runs first does the lookup.
		/// </summary>
		private static IntPtr EMPTY_BOOLEAN_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_BOOLEAN_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_BOOLEAN_ARRAY")]
		public static global::System.Collections.Generic.IList<bool> EmptyBooleanArray {
			get {
				// Zero means no lookup has happened yet. "[Z" is the JNI signature for a primitive
				// boolean[], and the lookup fails if the name or signature does not match the Java
				// field.
				if (EMPTY_BOOLEAN_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_BOOLEAN_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BOOLEAN_ARRAY", "[Z");
				// GetStaticObjectField returns a new local reference. TransferLocalRef gives that
				// reference to the conversion, so no DeleteLocalRef follows here.
				return global::Android.Runtime.JavaArray<bool>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_BOOLEAN_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_BOOLEAN_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_BOOLEAN_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BOOLEAN_ARRAY", "[Z");
				// Builds a new local Java boolean[] from the .NET list, so the Java field never
				// refers to the caller's list.
				IntPtr native_value = global::Android.Runtime.JavaArray<bool>.ToLocalJniHandle (value);
				// Storing the array in the static field gives it a reference on the Java side, so
				// the local handle is no longer needed to keep it alive.
				JNIEnv.SetStaticField (class_ref, EMPTY_BOOLEAN_ARRAY_jfieldId, native_value);
				// Frees only the local reference slot, which would otherwise build up in the
				// current JNI frame. The array itself stays reachable through the static field.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_BOOLEAN_REF_ARRAY. Its signature "[Ljava/lang/Boolean;" names
		/// an array of boxed Boolean objects, unlike the primitive "[Z" used above.
		/// </summary>
		private static IntPtr EMPTY_BOOLEAN_REF_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_BOOLEAN_REF_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_BOOLEAN_REF_ARRAY")]
		public static global::System.Collections.Generic.IList<global::Java.Lang.Boolean> EmptyBooleanRefArray {
			get {
				if (EMPTY_BOOLEAN_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_BOOLEAN_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BOOLEAN_REF_ARRAY", "[Ljava/lang/Boolean;");
				// The elements come back as Java.Lang.Boolean wrappers, not .NET bool. The local
				// reference passes to the conversion through TransferLocalRef.
				return global::Android.Runtime.JavaArray<global::Java.Lang.Boolean>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_BOOLEAN_REF_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_BOOLEAN_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_BOOLEAN_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BOOLEAN_REF_ARRAY", "[Ljava/lang/Boolean;");
				// Each Boolean element is written into a new local Java object array, which is
				// stored below and then released.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Java.Lang.Boolean>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_BOOLEAN_REF_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_BYTES. Its signature "[B" is a primitive byte[].
		/// </summary>
		private static IntPtr EMPTY_BYTES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_BYTES']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_BYTES")]
		public static global::System.Collections.Generic.IList<byte> EmptyBytes {
			get {
				if (EMPTY_BYTES_jfieldId == IntPtr.Zero)
					EMPTY_BYTES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BYTES", "[B");
				// The local reference to the byte[] is handed off with TransferLocalRef, so it is
				// not deleted here.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_BYTES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_BYTES_jfieldId == IntPtr.Zero)
					EMPTY_BYTES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BYTES", "[B");
				// Converts the list into a new local byte[]. SetStaticField stores it, and
				// DeleteLocalRef then drops only the local handle.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_BYTES_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_BYTES_ARRAY. Its signature "[[B" is an array whose elements
		/// are themselves byte[] arrays.
		/// </summary>
		private static IntPtr EMPTY_BYTES_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_BYTES_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_BYTES_ARRAY")]
		public static global::System.Collections.Generic.IList<byte[]> EmptyBytesArray {
			get {
				if (EMPTY_BYTES_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_BYTES_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BYTES_ARRAY", "[[B");
				// Each element of the returned list is a .NET byte[] standing for one inner Java
				// byte[].
				return global::Android.Runtime.JavaArray<byte[]>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_BYTES_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_BYTES_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_BYTES_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_BYTES_ARRAY", "[[B");
				// Builds the outer Java array and its inner byte arrays from the .NET list before
				// storing it.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte[]>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_BYTES_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_DOUBLE_ARRAY. Its signature "[D" is a primitive double[].
		/// </summary>
		private static IntPtr EMPTY_DOUBLE_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_DOUBLE_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_DOUBLE_ARRAY")]
		public static global::System.Collections.Generic.IList<double> EmptyDoubleArray {
			get {
				if (EMPTY_DOUBLE_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_DOUBLE_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_DOUBLE_ARRAY", "[D");
				// Same handoff as the other getters: TransferLocalRef gives the local reference to
				// the conversion.
				return global::Android.Runtime.JavaArray<double>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_DOUBLE_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_DOUBLE_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_DOUBLE_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_DOUBLE_ARRAY", "[D");
				// Writes a new local double[] into the static field and then frees the local
				// handle.
				IntPtr native_value = global::Android.Runtime.JavaArray<double>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_DOUBLE_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_DOUBLE_REF_ARRAY. Its signature "[Ljava/lang/Double;" is an
		/// array of boxed Double objects.
		/// </summary>
		private static IntPtr EMPTY_DOUBLE_REF_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_DOUBLE_REF_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_DOUBLE_REF_ARRAY")]
		public static global::System.Collections.Generic.IList<global::Java.Lang.Double> EmptyDoubleRefArray {
			get {
				if (EMPTY_DOUBLE_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_DOUBLE_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_DOUBLE_REF_ARRAY", "[Ljava/lang/Double;");
				// The elements come back as Java.Lang.Double wrappers rather than .NET double
				// values.
				return global::Android.Runtime.JavaArray<global::Java.Lang.Double>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_DOUBLE_REF_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_DOUBLE_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_DOUBLE_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_DOUBLE_REF_ARRAY", "[Ljava/lang/Double;");
				// Each Java.Lang.Double is placed into a new local object array before the store.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Java.Lang.Double>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_DOUBLE_REF_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_FLOAT_ARRAY. Its signature "[F" is a primitive float[].
		/// </summary>
		private static IntPtr EMPTY_FLOAT_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_FLOAT_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_FLOAT_ARRAY")]
		public static global::System.Collections.Generic.IList<float> EmptyFloatArray {
			get {
				if (EMPTY_FLOAT_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_FLOAT_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_FLOAT_ARRAY", "[F");
				// The local reference is transferred to the conversion, so no delete follows.
				return global::Android.Runtime.JavaArray<float>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_FLOAT_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_FLOAT_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_FLOAT_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_FLOAT_ARRAY", "[F");
				// Builds a local float[] from the list, stores it, and releases the local handle.
				IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_FLOAT_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_FLOAT_REF_ARRAY. Its signature "[Ljava/lang/Float;" is an
		/// array of boxed Float objects.
		/// </summary>
		private static IntPtr EMPTY_FLOAT_REF_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_FLOAT_REF_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_FLOAT_REF_ARRAY")]
		public static global::System.Collections.Generic.IList<global::Java.Lang.Float> EmptyFloatRefArray {
			get {
				if (EMPTY_FLOAT_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_FLOAT_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_FLOAT_REF_ARRAY", "[Ljava/lang/Float;");
				// The elements are Java.Lang.Float wrappers, not .NET float.
				return global::Android.Runtime.JavaArray<global::Java.Lang.Float>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_FLOAT_REF_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_FLOAT_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_FLOAT_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_FLOAT_REF_ARRAY", "[Ljava/lang/Float;");
				// Each Java.Lang.Float goes into a new local object array for the store.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Java.Lang.Float>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_FLOAT_REF_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_INT_ARRAY. Its signature "[I" is a primitive int[].
		/// </summary>
		private static IntPtr EMPTY_INT_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_INT_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_INT_ARRAY")]
		public static global::System.Collections.Generic.IList<int> EmptyIntArray {
			get {
				if (EMPTY_INT_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_INT_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_INT_ARRAY", "[I");
				// Returns the field's int[] as an IList<int>, with the local reference handed off
				// through TransferLocalRef.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_INT_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_INT_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_INT_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_INT_ARRAY", "[I");
				// Creates a local int[] from the list, stores it in the field, then frees the
				// local handle.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_INT_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_INT_REF_ARRAY. Its signature "[Ljava/lang/Integer;" is an
		/// array of boxed Integer objects.
		/// </summary>
		private static IntPtr EMPTY_INT_REF_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_INT_REF_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_INT_REF_ARRAY")]
		public static global::System.Collections.Generic.IList<global::Java.Lang.Integer> EmptyIntRefArray {
			get {
				if (EMPTY_INT_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_INT_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_INT_REF_ARRAY", "[Ljava/lang/Integer;");
				// The elements are Java.Lang.Integer wrappers rather than .NET int.
				return global::Android.Runtime.JavaArray<global::Java.Lang.Integer>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_INT_REF_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_INT_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_INT_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_INT_REF_ARRAY", "[Ljava/lang/Integer;");
				// Each Java.Lang.Integer is copied into a new local object array before the store.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Java.Lang.Integer>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_INT_REF_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_LONG_ARRAY. JNI uses "J" for long because "L" begins class
		/// names, so "[J" is a primitive long[].
		/// </summary>
		private static IntPtr EMPTY_LONG_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_LONG_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_LONG_ARRAY")]
		public static global::System.Collections.Generic.IList<long> EmptyLongArray {
			get {
				if (EMPTY_LONG_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_LONG_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_LONG_ARRAY", "[J");
				// Returns the field's long[] as an IList<long>, transferring the local reference.
				return global::Android.Runtime.JavaArray<long>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_LONG_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_LONG_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_LONG_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_LONG_ARRAY", "[J");
				// Creates a local long[] from the list, stores it, then releases the local handle.
				IntPtr native_value = global::Android.Runtime.JavaArray<long>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_LONG_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_LONG_REF_ARRAY. Its signature "[Ljava/lang/Long;" is an array
		/// of boxed Long objects.
		/// </summary>
		private static IntPtr EMPTY_LONG_REF_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_LONG_REF_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_LONG_REF_ARRAY")]
		public static global::System.Collections.Generic.IList<global::Java.Lang.Long> EmptyLongRefArray {
			get {
				if (EMPTY_LONG_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_LONG_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_LONG_REF_ARRAY", "[Ljava/lang/Long;");
				// The elements are Java.Lang.Long wrappers rather than .NET long.
				return global::Android.Runtime.JavaArray<global::Java.Lang.Long>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_LONG_REF_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_LONG_REF_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_LONG_REF_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_LONG_REF_ARRAY", "[Ljava/lang/Long;");
				// Each Java.Lang.Long is placed into a new local object array for the store.
				IntPtr native_value = global::Android.Runtime.JavaArray<global::Java.Lang.Long>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_LONG_REF_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for EMPTY_STRING_ARRAY. Its signature "[Ljava/lang/String;" is an array
		/// of java.lang.String.
		/// </summary>
		private static IntPtr EMPTY_STRING_ARRAY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/field[@name='EMPTY_STRING_ARRAY']"
		[global::Android.Runtime.RegisterAttribute ("EMPTY_STRING_ARRAY")]
		public static global::System.Collections.Generic.IList<string> EmptyStringArray {
			get {
				if (EMPTY_STRING_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_STRING_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_STRING_ARRAY", "[Ljava/lang/String;");
				// Java strings in the array come back as .NET strings in the list.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, EMPTY_STRING_ARRAY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EMPTY_STRING_ARRAY_jfieldId == IntPtr.Zero)
					EMPTY_STRING_ARRAY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_STRING_ARRAY", "[Ljava/lang/String;");
				// Each .NET string becomes a java.lang.String in a new local array, which is
				// stored and then released.
				IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EMPTY_STRING_ARRAY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for the Java class handle. JNIEnv.FindClass fills it through the ref parameter on
		/// the first access to class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass reuse the cached handle once it
				// is set. Every field and method lookup in this type depends on this call.
				return JNIEnv.FindClass ("com/google/tagmanager/protobuf/nano/WireFormatNano", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class the Java class that marks where this .NET type
		/// sits.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The .NET type paired with ThresholdClass. Both must name the same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (WireFormatNano); }
		}

		/// <summary>
		/// This is the only constructor, so .NET code gets instances only by wrapping an existing
		/// Java reference. The transfer value tells the base class whether the wrapper takes
		/// ownership of that handle.
		/// </summary>
		internal WireFormatNano (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID for computeWireSize. It stays zero until the first call.
		/// </summary>
		static IntPtr id_computeWireSize_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='computeWireSize' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.google.tagmanager.protobuf.nano.UnknownFieldData&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("computeWireSize", "(Ljava/util/List;)I", "")]
		public static int ComputeWireSize (global::System.Collections.Generic.IList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData> p0)
		{
			// The signature "(Ljava/util/List;)I" means the method takes one java.util.List and
			// returns an int.
			if (id_computeWireSize_Ljava_util_List_ == IntPtr.Zero)
				id_computeWireSize_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "computeWireSize", "(Ljava/util/List;)I");
			// Marshals p0 into a new local java.util.List reference that the Java method can read.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData>.ToLocalJniHandle (p0);
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_computeWireSize_Ljava_util_List_, new JValue (native_p0));
			// The int result has already been copied into __ret, so the list handle can be freed
			// before returning.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for getExtension.
		/// </summary>
		static IntPtr id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='getExtension' and count(parameter)=2 and parameter[1][@type='com.google.tagmanager.protobuf.nano.Extension&lt;?, ?&gt;'] and parameter[2][@type='java.util.List&lt;com.google.tagmanager.protobuf.nano.UnknownFieldData&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("getExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/util/List;)Ljava/lang/Object;", "")]
		public static global::Java.Lang.Object GetExtension (global::Com.Google.Tagmanager.Protobuf.Nano.Extension p0, global::System.Collections.Generic.IList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData> p1)
		{
			// The signature takes an Extension and a java.util.List and returns java.lang.Object.
			if (id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_util_List_ == IntPtr.Zero)
				id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "getExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/util/List;)Ljava/lang/Object;");
			// Only the list needs marshalling. p0 is already a Java-backed wrapper and goes
			// straight into a JValue.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData>.ToLocalJniHandle (p1);
			// The returned local reference is wrapped as a Java.Lang.Object that takes ownership
			// through TransferLocalRef. Callers cast it to the type they expect.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_util_List_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			// Only native_p1 is deleted, because passing p0 created no new local reference.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for getRepeatedFieldArrayLength.
		/// </summary>
		static IntPtr id_getRepeatedFieldArrayLength_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='getRepeatedFieldArrayLength' and count(parameter)=2 and parameter[1][@type='com.google.tagmanager.protobuf.nano.CodedInputByteBufferNano'] and parameter[2][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("getRepeatedFieldArrayLength", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)I", "")]
		public static int GetRepeatedFieldArrayLength (global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano p0, int p1)
		{
			// The signature "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)I"
			// takes the buffer wrapper and an int and returns an int.
			if (id_getRepeatedFieldArrayLength_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I == IntPtr.Zero)
				id_getRepeatedFieldArrayLength_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I = JNIEnv.GetStaticMethodID (class_ref, "getRepeatedFieldArrayLength", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)I");
			// Both arguments go straight into JValue, so no local references are created and none
			// need deleting.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getRepeatedFieldArrayLength_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I, new JValue (p0), new JValue (p1));
			return __ret;
		}

		/// <summary>
		/// Cached method ID for getTagFieldNumber.
		/// </summary>
		static IntPtr id_getTagFieldNumber_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='getTagFieldNumber' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("getTagFieldNumber", "(I)I", "")]
		public static int GetTagFieldNumber (int p0)
		{
			// The signature "(I)I" takes an int and returns an int.
			if (id_getTagFieldNumber_I == IntPtr.Zero)
				id_getTagFieldNumber_I = JNIEnv.GetStaticMethodID (class_ref, "getTagFieldNumber", "(I)I");
			// With only a primitive argument there is nothing to release, so the result is
			// returned directly.
			return JNIEnv.CallStaticIntMethod  (class_ref, id_getTagFieldNumber_I, new JValue (p0));
		}

		/// <summary>
		/// Cached method ID for parseUnknownField.
		/// </summary>
		static IntPtr id_parseUnknownField_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='parseUnknownField' and count(parameter)=2 and parameter[1][@type='com.google.tagmanager.protobuf.nano.CodedInputByteBufferNano'] and parameter[2][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("parseUnknownField", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)Z", "")]
		public static bool ParseUnknownField (global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano p0, int p1)
		{
			// The trailing "Z" in the signature means the method returns a boolean.
			if (id_parseUnknownField_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I == IntPtr.Zero)
				id_parseUnknownField_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I = JNIEnv.GetStaticMethodID (class_ref, "parseUnknownField", "(Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)Z");
			// CallStaticBooleanMethod matches the "Z" return type. A different Call* variant would
			// not match the signature.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_parseUnknownField_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I, new JValue (p0), new JValue (p1));
			return __ret;
		}

		/// <summary>
		/// Cached method ID for setExtension.
		/// </summary>
		static IntPtr id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='setExtension' and count(parameter)=3 and parameter[1][@type='com.google.tagmanager.protobuf.nano.Extension&lt;?, ?&gt;'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.util.List&lt;com.google.tagmanager.protobuf.nano.UnknownFieldData&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("setExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/lang/Object;Ljava/util/List;)V", "")]
		public static void SetExtension (global::Com.Google.Tagmanager.Protobuf.Nano.Extension p0, global::Java.Lang.Object p1, global::System.Collections.Generic.IList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData> p2)
		{
			// The trailing "V" in the signature means the method returns nothing.
			if (id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_Ljava_util_List_ == IntPtr.Zero)
				id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "setExtension", "(Lcom/google/tagmanager/protobuf/nano/Extension;Ljava/lang/Object;Ljava/util/List;)V");
			// p1 is typed as a general Java.Lang.Object, so JNIEnv.ToLocalJniHandle makes a local
			// reference to pass to the call.
			IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
			// The unknown-field list is marshalled into its own local java.util.List reference.
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData>.ToLocalJniHandle (p2);
			// p0 is passed as its existing handle, while the two new local references go in as the
			// second and third arguments, in the signature's order.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setExtension_Lcom_google_tagmanager_protobuf_nano_Extension_Ljava_lang_Object_Ljava_util_List_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			// Both local references made above are released after the call. The order of the two
			// deletes has no effect.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached method ID for storeUnknownField.
		/// </summary>
		static IntPtr id_storeUnknownField_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='storeUnknownField' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.google.tagmanager.protobuf.nano.UnknownFieldData&gt;'] and parameter[2][@type='com.google.tagmanager.protobuf.nano.CodedInputByteBufferNano'] and parameter[3][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("storeUnknownField", "(Ljava/util/List;Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)Z", "")]
		public static bool StoreUnknownField (global::System.Collections.Generic.IList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData> p0, global::Com.Google.Tagmanager.Protobuf.Nano.CodedInputByteBufferNano p1, int p2)
		{
			// The signature takes a List, the input buffer and an int, and returns a boolean.
			if (id_storeUnknownField_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I == IntPtr.Zero)
				id_storeUnknownField_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I = JNIEnv.GetStaticMethodID (class_ref, "storeUnknownField", "(Ljava/util/List;Lcom/google/tagmanager/protobuf/nano/CodedInputByteBufferNano;I)Z");
			// Here the list is the first argument, so it is marshalled first. p1 and p2 need no
			// conversion.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData>.ToLocalJniHandle (p0);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_storeUnknownField_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedInputByteBufferNano_I, new JValue (native_p0), new JValue (p1), new JValue (p2));
			// The boolean result is held in __ret, so the list reference can be freed before
			// returning.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached method ID for writeUnknownFields.
		/// </summary>
		static IntPtr id_writeUnknownFields_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.tagmanager.protobuf.nano']/class[@name='WireFormatNano']/method[@name='writeUnknownFields' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.google.tagmanager.protobuf.nano.UnknownFieldData&gt;'] and parameter[2][@type='com.google.tagmanager.protobuf.nano.CodedOutputByteBufferNano']]"
		[global::Android.Runtime.RegisterAttribute ("writeUnknownFields", "(Ljava/util/List;Lcom/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano;)V", "")]
		public static void WriteUnknownFields (global::System.Collections.Generic.IList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData> p0, global::Com.Google.Tagmanager.Protobuf.Nano.CodedOutputByteBufferNano p1)
		{
			// The signature takes a List and an output buffer and returns void.
			if (id_writeUnknownFields_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ == IntPtr.Zero)
				id_writeUnknownFields_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_ = JNIEnv.GetStaticMethodID (class_ref, "writeUnknownFields", "(Ljava/util/List;Lcom/google/tagmanager/protobuf/nano/CodedOutputByteBufferNano;)V");
			// Marshals the unknown-field list into a local java.util.List reference. The output
			// buffer p1 is passed as is.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Google.Tagmanager.Protobuf.Nano.UnknownFieldData>.ToLocalJniHandle (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_writeUnknownFields_Ljava_util_List_Lcom_google_tagmanager_protobuf_nano_CodedOutputByteBufferNano_, new JValue (native_p0), new JValue (p1));
			// Releases the list reference. There is no return value to keep, so the method ends
			// here.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
