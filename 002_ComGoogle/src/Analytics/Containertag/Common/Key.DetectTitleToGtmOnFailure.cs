/*
 * Exposes static fields of the Java enum class com.google.analytics.containertag.common.Key to C#
 * as static read-write properties on the partial Key wrapper. Each field is itself typed as Key.
 * Each property looks up its JNI field ID once, by Java field name and type descriptor, and caches
 * it in a per-field static that its getter and setter share, so either accessor may run first.
 * Getters read the Java static through the shared class_ref and wrap the result as a managed Key.
 * Setters turn the managed value into a temporary local reference, store it and release it. The
 * properties do not depend on each other, so they can be called in any order.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Content;

// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']"
namespace Com.Google.Analytics.Containertag.Common {
	public sealed partial class Key : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='DETECT_TITLE']"
		[Register ("DETECT_TITLE")]
		public static Com.Google.Analytics.Containertag.Common.Key DetectTitle {
			// Reads the Java static DETECT_TITLE and returns it as a managed Key, doing the name
			// lookup only on the first use of either accessor.
			get {
				// A zero field ID means no lookup has run yet. The JNI lookup by name and
				// descriptor runs once, and every later get or set reuses the cached ID. If two
				// threads race here, both resolve the same field of the same class, so whichever
				// write lands last stores an equivalent ID.
				if (DETECT_TITLE_jfieldId == IntPtr.Zero)
					DETECT_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DETECT_TITLE", "Lcom/google/analytics/containertag/common/Key;");
				// This returns a JNI local reference owned by the current thread's frame, not a
				// managed object. It must be wrapped or released before the local reference table
				// fills.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DETECT_TITLE_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper call, which takes care
				// of releasing it. Deleting __ret by hand after this line would free it twice.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes a managed Key back into the Java static DETECT_TITLE through the same cached
			// field ID the getter uses.
			set {
				// The setter repeats the lazy lookup because it can be the first accessor ever
				// called for this field. In that case the getter has not yet filled
				// DETECT_TITLE_jfieldId.
				if (DETECT_TITLE_jfieldId == IntPtr.Zero)
					DETECT_TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DETECT_TITLE", "Lcom/google/analytics/containertag/common/Key;");
				// The managed wrapper cannot be passed to JNI directly, so ToLocalJniHandle
				// produces a fresh local reference for SetStaticField to store. The Java field
				// then holds its own reference to the object, independent of this temporary one.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, DETECT_TITLE_jfieldId, native_value);
				// The temporary local reference is no longer needed once the field holds the
				// object. Releasing it keeps repeated sets in a long-running native frame from
				// exhausting the local reference table.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='DIMENSION']"
		[Register ("DIMENSION")]
		public static Com.Google.Analytics.Containertag.Common.Key Dimension {
			// Same pattern for DIMENSION. On the first call DIMENSION_jfieldId is zero, so
			// "DIMENSION" is resolved with the Key descriptor and stored. A second call skips
			// straight to GetStaticObjectField.
			get {
				// The check against IntPtr.Zero is the only guard for the cache. The ID stays
				// valid for as long as class_ref refers to a loaded class.
				if (DIMENSION_jfieldId == IntPtr.Zero)
					DIMENSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIMENSION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DIMENSION_jfieldId);
				// Ownership of the returned local reference passes to GetObject, so nothing here
				// deletes it.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Setting DIMENSION affects every later read of the Java static from either side,
			// because the value lives in the Java field, not in a managed copy.
			set {
				if (DIMENSION_jfieldId == IntPtr.Zero)
					DIMENSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DIMENSION", "Lcom/google/analytics/containertag/common/Key;");
				// The local handle is created only for the duration of the JNI store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, DIMENSION_jfieldId, native_value);
				// Released right after the store; the Java field keeps the object reachable.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='DOMAIN_NAME']"
		[Register ("DOMAIN_NAME")]
		public static Com.Google.Analytics.Containertag.Common.Key DomainName {
			// DOMAIN_NAME getter: the descriptor string must match the Java field's declared type
			// exactly, otherwise GetStaticFieldID fails to find the field.
			get {
				if (DOMAIN_NAME_jfieldId == IntPtr.Zero)
					DOMAIN_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOMAIN_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOMAIN_NAME_jfieldId);
				// GetObject<Key> gives back a managed Key bound to the Java object the static
				// currently points at.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// DOMAIN_NAME setter: lookup, convert, store, release, in that order. Storing before
			// conversion is impossible, and releasing before storing would hand JNI a dead
			// reference.
			set {
				if (DOMAIN_NAME_jfieldId == IntPtr.Zero)
					DOMAIN_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOMAIN_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, DOMAIN_NAME_jfieldId, native_value);
				// Frees only the temporary reference from ToLocalJniHandle, not the object stored
				// in the field.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='DOUBLE_CLICK']"
		[Register ("DOUBLE_CLICK")]
		public static Com.Google.Analytics.Containertag.Common.Key DoubleClick {
			// DOUBLE_CLICK getter. It shares DOUBLE_CLICK_jfieldId with the setter below, so a
			// lookup done by either serves both.
			get {
				if (DOUBLE_CLICK_jfieldId == IntPtr.Zero)
					DOUBLE_CLICK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOUBLE_CLICK", "Lcom/google/analytics/containertag/common/Key;");
				// Reads through the cached ID without revalidating the field, relying on the ID
				// staying constant for the class.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOUBLE_CLICK_jfieldId);
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// DOUBLE_CLICK setter. The JNI signature string is the same as in the getter because
			// both address the same Key-typed field.
			set {
				if (DOUBLE_CLICK_jfieldId == IntPtr.Zero)
					DOUBLE_CLICK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOUBLE_CLICK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, DOUBLE_CLICK_jfieldId, native_value);
				// Without this release, each set would leave one extra local reference alive until
				// the native frame returns.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ECOMMERCE_MACRO_DATA']"
		[Register ("ECOMMERCE_MACRO_DATA")]
		public static Com.Google.Analytics.Containertag.Common.Key EcommerceMacroData {
			// ECOMMERCE_MACRO_DATA getter. Each field has its own cache slot, so resolving one
			// field does not resolve any other.
			get {
				if (ECOMMERCE_MACRO_DATA_jfieldId == IntPtr.Zero)
					ECOMMERCE_MACRO_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_MACRO_DATA", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ECOMMERCE_MACRO_DATA_jfieldId);
				// The result is typed as Key because the descriptor declares the field's type as
				// Key.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// ECOMMERCE_MACRO_DATA setter. It follows the same convert, store and release sequence
			// as every other setter here.
			set {
				if (ECOMMERCE_MACRO_DATA_jfieldId == IntPtr.Zero)
					ECOMMERCE_MACRO_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_MACRO_DATA", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, ECOMMERCE_MACRO_DATA_jfieldId, native_value);
				// Deletion is paired one to one with the ToLocalJniHandle call just before it.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ECOMMERCE_USE_DATA_LAYER']"
		[Register ("ECOMMERCE_USE_DATA_LAYER")]
		public static Com.Google.Analytics.Containertag.Common.Key EcommerceUseDataLayer {
			// ECOMMERCE_USE_DATA_LAYER getter. The first access pays for one JNI name lookup;
			// after that the cost is a single static field read plus wrapping.
			get {
				if (ECOMMERCE_USE_DATA_LAYER_jfieldId == IntPtr.Zero)
					ECOMMERCE_USE_DATA_LAYER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_USE_DATA_LAYER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ECOMMERCE_USE_DATA_LAYER_jfieldId);
				// The wrapper takes over the local reference, so it is not leaked when the getter
				// returns.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// ECOMMERCE_USE_DATA_LAYER setter. It fills the cache itself if no getter has run yet.
			set {
				if (ECOMMERCE_USE_DATA_LAYER_jfieldId == IntPtr.Zero)
					ECOMMERCE_USE_DATA_LAYER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ECOMMERCE_USE_DATA_LAYER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, ECOMMERCE_USE_DATA_LAYER_jfieldId, native_value);
				// Releases the temporary handle once the Java static holds the value.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ELEMENT']"
		[Register ("ELEMENT")]
		public static Com.Google.Analytics.Containertag.Common.Key Element {
			// ELEMENT getter: lazy lookup of the field ID, then read and wrap.
			get {
				if (ELEMENT_jfieldId == IntPtr.Zero)
					ELEMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ELEMENT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ELEMENT_jfieldId);
				// JniHandleOwnership.TransferLocalRef here matches the fact that
				// GetStaticObjectField returned a fresh local reference.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// ELEMENT setter. It writes into the Java static, so readers on the Java side see the
			// new object as well.
			set {
				if (ELEMENT_jfieldId == IntPtr.Zero)
					ELEMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ELEMENT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, ELEMENT_jfieldId, native_value);
				// Frees the local reference made for the store.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EMAIL']"
		[Register ("EMAIL")]
		public static Com.Google.Analytics.Containertag.Common.Key Email {
			// EMAIL getter. The cache check uses IntPtr.Zero, the value a static IntPtr holds
			// before its first assignment.
			get {
				if (EMAIL_jfieldId == IntPtr.Zero)
					EMAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMAIL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EMAIL_jfieldId);
				// Wraps the Java object without copying its state, so the managed Key refers to
				// the same Java instance the field holds.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EMAIL setter, mirroring the getter's lookup so it works as the first call too.
			set {
				if (EMAIL_jfieldId == IntPtr.Zero)
					EMAIL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMAIL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EMAIL_jfieldId, native_value);
				// Keeps the local reference count flat across repeated sets.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EMPLOYEE_RANGE']"
		[Register ("EMPLOYEE_RANGE")]
		public static Com.Google.Analytics.Containertag.Common.Key EmployeeRange {
			// EMPLOYEE_RANGE getter. The name string passed to JNI is the Java field name, which
			// differs from the C# property name.
			get {
				if (EMPLOYEE_RANGE_jfieldId == IntPtr.Zero)
					EMPLOYEE_RANGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPLOYEE_RANGE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EMPLOYEE_RANGE_jfieldId);
				// Local reference ownership moves to the wrapper call.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EMPLOYEE_RANGE setter: convert, store through the cached ID, then release.
			set {
				if (EMPLOYEE_RANGE_jfieldId == IntPtr.Zero)
					EMPLOYEE_RANGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPLOYEE_RANGE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EMPLOYEE_RANGE_jfieldId, native_value);
				// The temporary handle is dropped here; the stored object stays referenced by the
				// Java class.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ENABLE_ECOMMERCE']"
		[Register ("ENABLE_ECOMMERCE")]
		public static Com.Google.Analytics.Containertag.Common.Key EnableEcommerce {
			// ENABLE_ECOMMERCE getter. If the lookup has never run, it runs now; otherwise the
			// cached ID is used as is.
			get {
				if (ENABLE_ECOMMERCE_jfieldId == IntPtr.Zero)
					ENABLE_ECOMMERCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENABLE_ECOMMERCE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ENABLE_ECOMMERCE_jfieldId);
				// Returns a managed Key for whatever object the Java static refers to at call
				// time.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// ENABLE_ECOMMERCE setter. Its lookup is identical to the getter's, so whichever runs
			// first fills the shared cache.
			set {
				if (ENABLE_ECOMMERCE_jfieldId == IntPtr.Zero)
					ENABLE_ECOMMERCE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENABLE_ECOMMERCE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, ENABLE_ECOMMERCE_jfieldId, native_value);
				// Releases the one local reference this setter created.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ESCAPE']"
		[Register ("ESCAPE")]
		public static Com.Google.Analytics.Containertag.Common.Key Escape {
			// ESCAPE getter: resolves "ESCAPE" once, then reads the static on each call.
			get {
				if (ESCAPE_jfieldId == IntPtr.Zero)
					ESCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ESCAPE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ESCAPE_jfieldId);
				// The value is re-read on every get rather than cached on the managed side, so a
				// set from either side shows up on the next get.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// ESCAPE setter. It uses class_ref, the same class reference as the getter, so both
			// address one field.
			set {
				if (ESCAPE_jfieldId == IntPtr.Zero)
					ESCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ESCAPE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, ESCAPE_jfieldId, native_value);
				// Local reference released after the store, as in each setter here.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EVENT_ACTION']"
		[Register ("EVENT_ACTION")]
		public static Com.Google.Analytics.Containertag.Common.Key EventAction {
			// EVENT_ACTION getter, following the lazy-ID, read and wrap sequence.
			get {
				if (EVENT_ACTION_jfieldId == IntPtr.Zero)
					EVENT_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_ACTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_ACTION_jfieldId);
				// Wrapping with TransferLocalRef means this getter never calls DeleteLocalRef
				// itself.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EVENT_ACTION setter. The store replaces the Java field's reference, so the object it
			// held before is no longer reachable through this field.
			set {
				if (EVENT_ACTION_jfieldId == IntPtr.Zero)
					EVENT_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_ACTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EVENT_ACTION_jfieldId, native_value);
				// Frees the handle from ToLocalJniHandle.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EVENT_CATEGORY']"
		[Register ("EVENT_CATEGORY")]
		public static Com.Google.Analytics.Containertag.Common.Key EventCategory {
			// EVENT_CATEGORY getter. The cache slot EVENT_CATEGORY_jfieldId is written at most by
			// the lookup below.
			get {
				if (EVENT_CATEGORY_jfieldId == IntPtr.Zero)
					EVENT_CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_CATEGORY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_CATEGORY_jfieldId);
				// The local reference from the read is handed to the wrapper.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EVENT_CATEGORY setter: fill the cache if needed, convert, store, release.
			set {
				if (EVENT_CATEGORY_jfieldId == IntPtr.Zero)
					EVENT_CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_CATEGORY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EVENT_CATEGORY_jfieldId, native_value);
				// Balances the local reference created for the store.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EVENT_LABEL']"
		[Register ("EVENT_LABEL")]
		public static Com.Google.Analytics.Containertag.Common.Key EventLabel {
			// EVENT_LABEL getter. The first call resolves the field; later calls skip the lookup.
			get {
				if (EVENT_LABEL_jfieldId == IntPtr.Zero)
					EVENT_LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_LABEL_jfieldId);
				// The managed result shares identity with the Java object held in the static.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EVENT_LABEL setter. It can run before any getter, which is why it repeats the
			// lookup.
			set {
				if (EVENT_LABEL_jfieldId == IntPtr.Zero)
					EVENT_LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EVENT_LABEL_jfieldId, native_value);
				// The temporary reference is dropped once the store completes.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EVENT_VALUE']"
		[Register ("EVENT_VALUE")]
		public static Com.Google.Analytics.Containertag.Common.Key EventValue {
			// EVENT_VALUE getter, using its own cached field ID.
			get {
				if (EVENT_VALUE_jfieldId == IntPtr.Zero)
					EVENT_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_VALUE_jfieldId);
				// TransferLocalRef places responsibility for the returned reference on GetObject.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EVENT_VALUE setter, writing through the same ID as the getter.
			set {
				if (EVENT_VALUE_jfieldId == IntPtr.Zero)
					EVENT_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EVENT_VALUE_jfieldId, native_value);
				// One DeleteLocalRef per ToLocalJniHandle keeps references balanced.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EXCEPTION_DESCRIPTION']"
		[Register ("EXCEPTION_DESCRIPTION")]
		public static Com.Google.Analytics.Containertag.Common.Key ExceptionDescription {
			// EXCEPTION_DESCRIPTION getter. The lookup string and descriptor pair identifies
			// exactly one static field of the Key class.
			get {
				if (EXCEPTION_DESCRIPTION_jfieldId == IntPtr.Zero)
					EXCEPTION_DESCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXCEPTION_DESCRIPTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EXCEPTION_DESCRIPTION_jfieldId);
				// The result is wrapped as Key to match the field's declared type.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EXCEPTION_DESCRIPTION setter: lazy lookup, then the store sequence.
			set {
				if (EXCEPTION_DESCRIPTION_jfieldId == IntPtr.Zero)
					EXCEPTION_DESCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXCEPTION_DESCRIPTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EXCEPTION_DESCRIPTION_jfieldId, native_value);
				// Releases the local handle after SetStaticField.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='EXCEPTION_FATAL']"
		[Register ("EXCEPTION_FATAL")]
		public static Com.Google.Analytics.Containertag.Common.Key ExceptionFatal {
			// EXCEPTION_FATAL getter. Both accessors share EXCEPTION_FATAL_jfieldId.
			get {
				if (EXCEPTION_FATAL_jfieldId == IntPtr.Zero)
					EXCEPTION_FATAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXCEPTION_FATAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EXCEPTION_FATAL_jfieldId);
				// Takes over the local reference returned by the read.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// EXCEPTION_FATAL setter: the value is made into a JNI handle before the store.
			set {
				if (EXCEPTION_FATAL_jfieldId == IntPtr.Zero)
					EXCEPTION_FATAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EXCEPTION_FATAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, EXCEPTION_FATAL_jfieldId, native_value);
				// Drops that handle once the field holds the object.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='FIELDS_TO_SET']"
		[Register ("FIELDS_TO_SET")]
		public static Com.Google.Analytics.Containertag.Common.Key FieldsToSet {
			// FIELDS_TO_SET getter, following the same lazy lookup as every other getter here.
			get {
				if (FIELDS_TO_SET_jfieldId == IntPtr.Zero)
					FIELDS_TO_SET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIELDS_TO_SET", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FIELDS_TO_SET_jfieldId);
				// Local reference ownership passes to the wrapper, as in the getters above.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// FIELDS_TO_SET setter. It fills the cache if this is the first access to the field.
			set {
				if (FIELDS_TO_SET_jfieldId == IntPtr.Zero)
					FIELDS_TO_SET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIELDS_TO_SET", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, FIELDS_TO_SET_jfieldId, native_value);
				// Balances the handle created for the store.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='FORCE_SSL']"
		[Register ("FORCE_SSL")]
		public static Com.Google.Analytics.Containertag.Common.Key ForceSsl {
			// FORCE_SSL getter: one name lookup per process lifetime of the cache, then direct
			// reads.
			get {
				if (FORCE_SSL_jfieldId == IntPtr.Zero)
					FORCE_SSL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORCE_SSL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FORCE_SSL_jfieldId);
				// Wraps the current Java value as a managed Key.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// FORCE_SSL setter, writing into the Java static through the cached ID.
			set {
				if (FORCE_SSL_jfieldId == IntPtr.Zero)
					FORCE_SSL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORCE_SSL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, FORCE_SSL_jfieldId, native_value);
				// Temporary reference released after the write.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='FORM_OBJECT']"
		[Register ("FORM_OBJECT")]
		public static Com.Google.Analytics.Containertag.Common.Key FormObject {
			// FORM_OBJECT getter. Its cache slot is independent of every other property's.
			get {
				if (FORM_OBJECT_jfieldId == IntPtr.Zero)
					FORM_OBJECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORM_OBJECT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FORM_OBJECT_jfieldId);
				// Ownership of the read's local reference moves to GetObject.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// FORM_OBJECT setter: convert, store, release.
			set {
				if (FORM_OBJECT_jfieldId == IntPtr.Zero)
					FORM_OBJECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORM_OBJECT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, FORM_OBJECT_jfieldId, native_value);
				// Frees the local reference used only for the store.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='FUNCTION']"
		[Register ("FUNCTION")]
		public static Com.Google.Analytics.Containertag.Common.Key Function {
			// FUNCTION getter, resolving "FUNCTION" on first use.
			get {
				if (FUNCTION_jfieldId == IntPtr.Zero)
					FUNCTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUNCTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FUNCTION_jfieldId);
				// Returns the managed wrapper for the Java object in the field.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// FUNCTION setter. It repeats the lookup so it works whichever accessor runs first.
			set {
				if (FUNCTION_jfieldId == IntPtr.Zero)
					FUNCTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUNCTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, FUNCTION_jfieldId, native_value);
				// Releases the temporary handle.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='FUNCTION_CALL_NAME']"
		[Register ("FUNCTION_CALL_NAME")]
		public static Com.Google.Analytics.Containertag.Common.Key FunctionCallName {
			// FUNCTION_CALL_NAME getter. It is distinct from FUNCTION above: a separate Java field
			// with a separate cached ID.
			get {
				if (FUNCTION_CALL_NAME_jfieldId == IntPtr.Zero)
					FUNCTION_CALL_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUNCTION_CALL_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FUNCTION_CALL_NAME_jfieldId);
				// The local reference is handed to the wrapper.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// FUNCTION_CALL_NAME setter through its own cached ID.
			set {
				if (FUNCTION_CALL_NAME_jfieldId == IntPtr.Zero)
					FUNCTION_CALL_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUNCTION_CALL_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, FUNCTION_CALL_NAME_jfieldId, native_value);
				// Keeps local references from piling up across sets.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='GROUP']"
		[Register ("GROUP")]
		public static Com.Google.Analytics.Containertag.Common.Key Group {
			// GROUP getter: lazy ID, then read and wrap.
			get {
				if (GROUP_jfieldId == IntPtr.Zero)
					GROUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GROUP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GROUP_jfieldId);
				// TransferLocalRef releases the caller from deleting the read's reference.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// GROUP setter, same store sequence as the others.
			set {
				if (GROUP_jfieldId == IntPtr.Zero)
					GROUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GROUP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, GROUP_jfieldId, native_value);
				// Releases the handle made for the store.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='GTM_ON_FAILURE']"
		[Register ("GTM_ON_FAILURE")]
		public static Com.Google.Analytics.Containertag.Common.Key GtmOnFailure {
			// GTM_ON_FAILURE getter, with the same lazy lookup and shared cache as the rest of the
			// class.
			get {
				if (GTM_ON_FAILURE_jfieldId == IntPtr.Zero)
					GTM_ON_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTM_ON_FAILURE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GTM_ON_FAILURE_jfieldId);
				// Wraps the Java value as Key, taking over the returned local reference.
				return Java.Lang.Object.GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// GTM_ON_FAILURE setter. It fills the cache if needed and then stores the converted
			// value.
			set {
				if (GTM_ON_FAILURE_jfieldId == IntPtr.Zero)
					GTM_ON_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTM_ON_FAILURE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);	JNIEnv.SetStaticField (class_ref, GTM_ON_FAILURE_jfieldId, native_value);
				// Frees the local reference once the Java static holds the object, as in every
				// setter here.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
