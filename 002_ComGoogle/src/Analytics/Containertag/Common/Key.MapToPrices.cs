/*
 * Exposes the static constants of the Java enum Key, from MAP through PRICES, as C# properties
 * that read and write the Java static fields through JNI. Every property follows the same pattern.
 * On first use it looks up the field's ID on class_ref by name and type descriptor and caches it
 * in its own jfieldId field. The getter then fetches the object reference and wraps it as a
 * managed Key, while the setter turns the value into a local handle, stores it and frees the
 * handle. Each constant has its own cache, so the properties can be used in any order.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;


namespace Com.Google.Analytics.Containertag.Common {
	public sealed partial class Key : global::Java.Lang.Enum {

		/// <java-name>
		/// MAP
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("MAP")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Map {
			// Reads the Java static field MAP and returns it wrapped as a managed Key. No managed
			// copy is kept, so every read crosses JNI again.
			get {
				// IntPtr.Zero marks an ID that has not been resolved yet, so only the first access
				// pays for the lookup by name and descriptor, and later accesses reuse the cached
				// ID. If the name or descriptor does not match a field on the Java class, the
				// lookup fails and nothing is cached.
				if (MAP_jfieldId == IntPtr.Zero)
					MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAP", "Lcom/google/analytics/containertag/common/Key;");
				// Returns a new JNI local reference to the object currently in the field. A later
				// setter call does not change a Key that was already returned.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MAP_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper, which takes over
				// releasing it. That is why the getter, unlike the setter, has no DeleteLocalRef
				// call.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the object held by the Java static field MAP. The getter and setter share
			// one cached ID, so whichever runs first resolves it.
			set {
				if (MAP_jfieldId == IntPtr.Zero)
					MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAP", "Lcom/google/analytics/containertag/common/Key;");
				// Creates a local JNI reference to the Java object behind value so it can be
				// passed to SetStaticField.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Once stored, the Java static field keeps the object alive by itself, independent
				// of the local handle.
				JNIEnv.SetStaticField (class_ref, MAP_jfieldId, local_value);
				// Frees the local reference after the store. Local references otherwise live until
				// the current native frame ends, and repeated sets in one frame would keep filling
				// the local reference table.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// MAX
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("MAX")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Max {
			get {
				// Resolving MAX leaves every other constant unresolved. The descriptor in the
				// lookup is the JNI form of an object of type Key: L, then the class path with
				// slashes, then a semicolon.
				if (MAX_jfieldId == IntPtr.Zero)
					MAX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAX", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MAX_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MAX_jfieldId == IntPtr.Zero)
					MAX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MAX", "Lcom/google/analytics/containertag/common/Key;");
				// The order matters: convert to a local handle, store it, then free it. Freeing
				// before the store would give SetStaticField a released handle.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MAX_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// METRIC
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("METRIC")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Metric {
			// Worked trace: the first read of Metric finds METRIC_jfieldId at IntPtr.Zero,
			// resolves the ID and stores it. A second read skips straight to fetching the field
			// value.
			get {
				if (METRIC_jfieldId == IntPtr.Zero)
					METRIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "METRIC", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, METRIC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (METRIC_jfieldId == IntPtr.Zero)
					METRIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "METRIC", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// After this store, Java code that reads METRIC sees the new object too, because
				// the C# property keeps no separate copy.
				JNIEnv.SetStaticField (class_ref, METRIC_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// MIN
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("MIN")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Min {
			get {
				// A JNI field ID stays valid while the Java class stays loaded, which is what
				// allows the ID to be cached across calls.
				if (MIN_jfieldId == IntPtr.Zero)
					MIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MIN", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MIN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// A set may be the first access to MIN. It then resolves MIN_jfieldId itself, and a
			// later get reuses that ID.
			set {
				if (MIN_jfieldId == IntPtr.Zero)
					MIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MIN", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MIN_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NAME
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NAME")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Name {
			// The lookup uses the Java name NAME, not the C# name Name. Renaming the C# property
			// leaves the binding intact, but changing the string breaks it.
			get {
				if (NAME_jfieldId == IntPtr.Zero)
					NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NAME_jfieldId == IntPtr.Zero)
					NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAME", "Lcom/google/analytics/containertag/common/Key;");
				// The handle returned here belongs to this setter and is released right after the
				// store.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NAME_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NAMESPACE_CODE
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NAMESPACE_CODE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key NamespaceCode {
			// NamespaceCode maps to the Java field NAMESPACE_CODE. The string in the lookup must
			// match the Java name exactly, underscore included.
			get {
				if (NAMESPACE_CODE_jfieldId == IntPtr.Zero)
					NAMESPACE_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMESPACE_CODE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAMESPACE_CODE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NAMESPACE_CODE_jfieldId == IntPtr.Zero)
					NAMESPACE_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMESPACE_CODE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NAMESPACE_CODE_jfieldId, local_value);
				// Releases only the local handle. The object now held by NAMESPACE_CODE is
				// unaffected.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NAMESPACE_ID
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NAMESPACE_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.Key NamespaceId {
			get {
				if (NAMESPACE_ID_jfieldId == IntPtr.Zero)
					NAMESPACE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMESPACE_ID", "Lcom/google/analytics/containertag/common/Key;");
				// Each read asks Java for the current value, so a change made through the setter
				// or by Java code shows up on the next read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAMESPACE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NAMESPACE_ID_jfieldId == IntPtr.Zero)
					NAMESPACE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMESPACE_ID", "Lcom/google/analytics/containertag/common/Key;");
				// Converts value into a handle that JNI can store. The property's own cache,
				// NAMESPACE_ID_jfieldId, was resolved just above if needed.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NAMESPACE_ID_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NAMESPACE_VALUE
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NAMESPACE_VALUE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key NamespaceValue {
			// Two reads in a row make two JNI field reads and two wrapping steps, since nothing is
			// held on the managed side.
			get {
				if (NAMESPACE_VALUE_jfieldId == IntPtr.Zero)
					NAMESPACE_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMESPACE_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAMESPACE_VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The lazy resolution is the same as in the getter and checks the shared
				// NAMESPACE_VALUE_jfieldId.
				if (NAMESPACE_VALUE_jfieldId == IntPtr.Zero)
					NAMESPACE_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMESPACE_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NAMESPACE_VALUE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NONINTERACTION
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NONINTERACTION")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Noninteraction {
			get {
				// Only a zero ID triggers a lookup. Any nonzero value is taken as already resolved
				// and used as is.
				if (NONINTERACTION_jfieldId == IntPtr.Zero)
					NONINTERACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONINTERACTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONINTERACTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NONINTERACTION_jfieldId == IntPtr.Zero)
					NONINTERACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONINTERACTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NONINTERACTION_jfieldId, local_value);
				// Without this release, a loop of sets would leave one more local reference alive
				// on each pass.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NOT_DEFAULT_MACRO
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NOT_DEFAULT_MACRO")]
		public static global::Com.Google.Analytics.Containertag.Common.Key NotDefaultMacro {
			get {
				if (NOT_DEFAULT_MACRO_jfieldId == IntPtr.Zero)
					NOT_DEFAULT_MACRO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_DEFAULT_MACRO", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_DEFAULT_MACRO_jfieldId);
				// From here the wrapper owns the reference, and the getter holds no handle of its
				// own.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NOT_DEFAULT_MACRO_jfieldId == IntPtr.Zero)
					NOT_DEFAULT_MACRO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_DEFAULT_MACRO", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// The write goes to the Java class's static field NOT_DEFAULT_MACRO, so it is
				// visible to every reader of that field, not only to this property.
				JNIEnv.SetStaticField (class_ref, NOT_DEFAULT_MACRO_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NO_PADDING
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NO_PADDING")]
		public static global::Com.Google.Analytics.Containertag.Common.Key NoPadding {
			get {
				// The C# name NoPadding maps to the Java field NO_PADDING. The lookup string, not
				// the property name, selects the field.
				if (NO_PADDING_jfieldId == IntPtr.Zero)
					NO_PADDING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_PADDING", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_PADDING_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NO_PADDING_jfieldId == IntPtr.Zero)
					NO_PADDING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_PADDING", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NO_PADDING_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// NUMBER
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("NUMBER")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Number {
			get {
				if (NUMBER_jfieldId == IntPtr.Zero)
					NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NUMBER", "Lcom/google/analytics/containertag/common/Key;");
				// GetStaticObjectField is used because the field holds an object reference of type
				// Key, as the descriptor states, not a primitive value.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NUMBER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NUMBER_jfieldId == IntPtr.Zero)
					NUMBER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NUMBER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NUMBER_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// OPTOUT
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("OPTOUT")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Optout {
			get {
				if (OPTOUT_jfieldId == IntPtr.Zero)
					OPTOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OPTOUT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes OPTOUT through the same cached ID the getter uses, resolving it first if no
			// get has run yet.
			set {
				if (OPTOUT_jfieldId == IntPtr.Zero)
					OPTOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, OPTOUT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// ORDER
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("ORDER")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Order {
			get {
				// ORDER, ORDER_ID and ORDER_VALUE each keep their own ID cache and lookup string.
				// A mismatched name in one of them makes only that property fail.
				if (ORDER_jfieldId == IntPtr.Zero)
					ORDER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ORDER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ORDER_jfieldId == IntPtr.Zero)
					ORDER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ORDER_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// ORDER_ID
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("ORDER_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.Key OrderId {
			get {
				if (ORDER_ID_jfieldId == IntPtr.Zero)
					ORDER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER_ID", "Lcom/google/analytics/containertag/common/Key;");
				// Fetches the current ORDER_ID object as a local reference, which the next step
				// gives to the wrapper.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ORDER_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ORDER_ID_jfieldId == IntPtr.Zero)
					ORDER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ORDER_ID_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// ORDER_VALUE
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("ORDER_VALUE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key OrderValue {
			get {
				if (ORDER_VALUE_jfieldId == IntPtr.Zero)
					ORDER_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				// Reads ORDER_VALUE independently of ORDER and ORDER_ID. Resolving one of them
				// does not resolve the others.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ORDER_VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ORDER_VALUE_jfieldId == IntPtr.Zero)
					ORDER_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDER_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ORDER_VALUE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// ORDINAL
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("ORDINAL")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Ordinal {
			get {
				// Resolves the Java static field named ORDINAL, an enum constant of Key, exactly
				// as for the others.
				if (ORDINAL_jfieldId == IntPtr.Zero)
					ORDINAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDINAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ORDINAL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ORDINAL_jfieldId == IntPtr.Zero)
					ORDINAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORDINAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ORDINAL_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// ORGANIC
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("ORGANIC")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Organic {
			get {
				if (ORGANIC_jfieldId == IntPtr.Zero)
					ORGANIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORGANIC", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ORGANIC_jfieldId);
				// Wraps the reference read from ORGANIC, handing over ownership so that no local
				// reference is left behind here.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ORGANIC_jfieldId == IntPtr.Zero)
					ORGANIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ORGANIC", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ORGANIC_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// OUTPUT_FORMAT
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("OUTPUT_FORMAT")]
		public static global::Com.Google.Analytics.Containertag.Common.Key OutputFormat {
			// OutputFormat maps to the Java field OUTPUT_FORMAT, read through its own cached ID.
			get {
				if (OUTPUT_FORMAT_jfieldId == IntPtr.Zero)
					OUTPUT_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OUTPUT_FORMAT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OUTPUT_FORMAT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (OUTPUT_FORMAT_jfieldId == IntPtr.Zero)
					OUTPUT_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OUTPUT_FORMAT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, OUTPUT_FORMAT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// PAGE
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("PAGE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Page {
			get {
				// Worked trace: get Page, then set Page. The get resolves PAGE_jfieldId and the
				// set finds it nonzero, so only one lookup runs across both calls.
				if (PAGE_jfieldId == IntPtr.Zero)
					PAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAGE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAGE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PAGE_jfieldId == IntPtr.Zero)
					PAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAGE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PAGE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// PAGE_PATH
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("PAGE_PATH")]
		public static global::Com.Google.Analytics.Containertag.Common.Key PagePath {
			get {
				if (PAGE_PATH_jfieldId == IntPtr.Zero)
					PAGE_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAGE_PATH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PAGE_PATH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PAGE_PATH_jfieldId == IntPtr.Zero)
					PAGE_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PAGE_PATH", "Lcom/google/analytics/containertag/common/Key;");
				// Converts value for storing in PAGE_PATH. This local handle must outlive the
				// SetStaticField call that follows and no longer.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PAGE_PATH_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// PARTITION
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("PARTITION")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Partition {
			get {
				// PARTITION_jfieldId starts unresolved and is filled on the first get or set.
				if (PARTITION_jfieldId == IntPtr.Zero)
					PARTITION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTITION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PARTITION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PARTITION_jfieldId == IntPtr.Zero)
					PARTITION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTITION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PARTITION_jfieldId, local_value);
				// Frees the setter's handle. The PARTITION field keeps its own reference to the
				// stored object.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// PIXEL
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("PIXEL")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Pixel {
			get {
				if (PIXEL_jfieldId == IntPtr.Zero)
					PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PIXEL", "Lcom/google/analytics/containertag/common/Key;");
				// Reads PIXEL's current object. Each call returns what the Java field holds at
				// that moment.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PIXEL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PIXEL_jfieldId == IntPtr.Zero)
					PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PIXEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PIXEL_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// PLATFORM
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("PLATFORM")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Platform {
			get {
				if (PLATFORM_jfieldId == IntPtr.Zero)
					PLATFORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLATFORM", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PLATFORM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PLATFORM_jfieldId == IntPtr.Zero)
					PLATFORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLATFORM", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// The store goes through the same PLATFORM_jfieldId cache that the getter uses.
				JNIEnv.SetStaticField (class_ref, PLATFORM_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <java-name>
		/// PRICES
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("PRICES")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Prices {
			// Reads PRICES, the last constant here, through the same resolve, read and wrap steps
			// as every property above.
			get {
				if (PRICES_jfieldId == IntPtr.Zero)
					PRICES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRICES", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRICES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PRICES_jfieldId == IntPtr.Zero)
					PRICES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRICES", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PRICES_jfieldId, local_value);
				// Releases the local handle, as every setter here does after its store.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
	}
}
