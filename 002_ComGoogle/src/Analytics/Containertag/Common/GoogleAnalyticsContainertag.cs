/*
 * Exposes static fields of the Java class com.google.analytics.containertag.common.Key as C#
 * static properties. Each property reads or writes the Java field through JNI on every access, so
 * no managed copy of the value is kept. Every accessor takes the same path: resolve the field ID
 * lazily against the shared class_ref, cache it in a per-field static, then fetch or store an
 * object reference. The getter hands its local reference to a managed wrapper, while the setter
 * makes its own local reference and frees it after the write.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Containertag.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']"
	public sealed partial class Key : global::Java.Lang.Enum {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='GTM_ON_SUCCESS']"
		[Register ("GTM_ON_SUCCESS")]
		public static Key GtmOnSuccess {
			// Crosses into the JVM on every read, so a change made on the Java side shows up here
			// at once.
			get {
				// IntPtr.Zero marks an ID that has not been resolved yet. After the first lookup
				// succeeds, this check skips the name search on every later access. If the lookup
				// fails, nothing is stored, so the next access tries again.
				if (GTM_ON_SUCCESS_jfieldId == IntPtr.Zero)
					GTM_ON_SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTM_ON_SUCCESS", "Lcom/google/analytics/containertag/common/Key;");
				// The descriptor passed to the lookup ties the field to type Key. The returned
				// handle is a JNI local reference, valid only on this thread until someone
				// releases it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GTM_ON_SUCCESS_jfieldId);
				// TransferLocalRef hands ownership of the local reference to the wrapper. That is
				// why no DeleteLocalRef follows here, unlike in the setter.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Stores into the Java static field, so every later read, from managed or Java code,
			// sees the new object.
			set {
				// Writes the same cache field as the getter. A set that happens before any get
				// still resolves the ID only once, and the getter then reuses it.
				if (GTM_ON_SUCCESS_jfieldId == IntPtr.Zero)
					GTM_ON_SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTM_ON_SUCCESS", "Lcom/google/analytics/containertag/common/Key;");
				// Makes a fresh local reference to the Java object behind the managed value. This
				// setter owns that reference, not the caller.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Needs the resolved ID and a live handle, so it must sit between the conversion
				// above and the delete below. The Java field keeps its own reference to the stored
				// object.
				JNIEnv.SetStaticField (class_ref, GTM_ON_SUCCESS_jfieldId, local_value);
				// Without this delete, each set would leave an entry in the thread's local
				// reference table until control returns to Java. Many sets in one native frame,
				// such as inside a loop, could fill that table.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='HIT_CALLBACK']"
		[Register ("HIT_CALLBACK")]
		public static Key HitCallback {
			// Trace: the first read finds HIT_CALLBACK_jfieldId at zero, resolves it, then
			// fetches. A second read goes straight to the fetch. One lookup therefore serves both
			// accessors of this property.
			get {
				if (HIT_CALLBACK_jfieldId == IntPtr.Zero)
					HIT_CALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIT_CALLBACK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HIT_CALLBACK_jfieldId);
				// The wrapper returned here can outlive this call, because it now owns the handle
				// rather than this getter's frame.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Overwrites the field outright. The previous object is neither read nor returned, so
			// a caller who needs it must read Html-style through the getter first.
			set {
				if (HIT_CALLBACK_jfieldId == IntPtr.Zero)
					HIT_CALLBACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIT_CALLBACK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, HIT_CALLBACK_jfieldId, local_value);
				// Freeing the handle does not affect the stored value, because the JVM copied the
				// reference into the field during the set.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='HTML']"
		[Register ("HTML")]
		public static Key Html {
			// The field name "HTML" appears twice here and twice in the setter. Changing one copy
			// without the others would bind the accessors to different Java fields.
			get {
				if (HTML_jfieldId == IntPtr.Zero)
					HTML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HTML", "Lcom/google/analytics/containertag/common/Key;");
				// GetStaticObjectField returns whatever the Java field holds at this moment.
				// Nothing on the managed side caches the result.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HTML_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (HTML_jfieldId == IntPtr.Zero)
					HTML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HTML", "Lcom/google/analytics/containertag/common/Key;");
				// The handle comes from the managed wrapper's Java peer, so the object stored is
				// the same Java instance the caller holds, not a copy.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, HTML_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ID']"
		[Register ("ID")]
		public static Key Id {
			// Each read performs a JNI call and creates a wrapper lookup. Code that uses Id
			// repeatedly can read it once into a local variable.
			get {
				if (ID_jfieldId == IntPtr.Zero)
					ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ID_jfieldId);
				// The generic argument fixes the managed type of the result as Key, matching the
				// Key descriptor used in the field lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The three steps run in a fixed order: convert to a handle, store it, delete it.
			set {
				if (ID_jfieldId == IntPtr.Zero)
					ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ID_jfieldId, local_value);
				// Deleting before SetStaticField would hand the JVM an invalid handle. Keep this
				// call last.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='IGNORED_ORGANIC']"
		[Register ("IGNORED_ORGANIC")]
		public static Key IgnoredOrganic {
			// class_ref is shared by every property in this class, so each field ID below is
			// resolved against the same Java class.
			get {
				if (IGNORED_ORGANIC_jfieldId == IntPtr.Zero)
					IGNORED_ORGANIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORED_ORGANIC", "Lcom/google/analytics/containertag/common/Key;");
				// The ID cached in IGNORED_ORGANIC_jfieldId is specific to this field. It is never
				// reused for any other property, even those with similar names.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IGNORED_ORGANIC_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (IGNORED_ORGANIC_jfieldId == IntPtr.Zero)
					IGNORED_ORGANIC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORED_ORGANIC", "Lcom/google/analytics/containertag/common/Key;");
				// The local handle belongs to the current thread only. It is used and released
				// within this setter and never stored.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, IGNORED_ORGANIC_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='IGNORED_REF']"
		[Register ("IGNORED_REF")]
		public static Key IgnoredRef {
			// IgnoredRef and IgnoreCase below differ by one letter in Java as well. Each keeps its
			// own cache field and looks up its own exact name.
			get {
				if (IGNORED_REF_jfieldId == IntPtr.Zero)
					IGNORED_REF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORED_REF", "Lcom/google/analytics/containertag/common/Key;");
				// The result is consumed immediately by the next line, which takes ownership;
				// __ret is never touched afterwards.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IGNORED_REF_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (IGNORED_REF_jfieldId == IntPtr.Zero)
					IGNORED_REF_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORED_REF", "Lcom/google/analytics/containertag/common/Key;");
				// A local reference is created even though the value only passes through, because
				// SetStaticField accepts only a JNI handle.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, IGNORED_REF_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='IGNORE_CASE']"
		[Register ("IGNORE_CASE")]
		public static Key IgnoreCase {
			// The C# name IgnoreCase matches the Java name IGNORE_CASE, which has no "D". It is a
			// different field from IgnoredOrganic and IgnoredRef.
			get {
				if (IGNORE_CASE_jfieldId == IntPtr.Zero)
					IGNORE_CASE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORE_CASE", "Lcom/google/analytics/containertag/common/Key;");
				// Reading through the cached ID avoids the string-based search, which would
				// otherwise run on each access.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IGNORE_CASE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (IGNORE_CASE_jfieldId == IntPtr.Zero)
					IGNORE_CASE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IGNORE_CASE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// After this store, a read through the getter on any thread returns a wrapper for
				// the object just written.
				JNIEnv.SetStaticField (class_ref, IGNORE_CASE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='INPUT']"
		[Register ("INPUT")]
		public static Key Input {
			// Same lazy-ID pattern. The check and the assignment are not guarded by a lock.
			get {
				// Two threads that both see zero may each do the lookup. Each stores the ID of the
				// same field, so the cached value does not depend on which one wins.
				if (INPUT_jfieldId == IntPtr.Zero)
					INPUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INPUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INPUT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INPUT_jfieldId == IntPtr.Zero)
					INPUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INPUT", "Lcom/google/analytics/containertag/common/Key;");
				// A null value converts to an empty handle, which stores null into the Java field.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INPUT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='INPUT_FORMAT']"
		[Register ("INPUT_FORMAT")]
		public static Key InputFormat {
			// Returns the Java field's current object wrapped as Key; the wrapper does not
			// snapshot the Java object's state.
			get {
				if (INPUT_FORMAT_jfieldId == IntPtr.Zero)
					INPUT_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INPUT_FORMAT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INPUT_FORMAT_jfieldId);
				// Ownership moves to the wrapper here, so adding a DeleteLocalRef after this line
				// would release a reference the wrapper still counts on.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INPUT_FORMAT_jfieldId == IntPtr.Zero)
					INPUT_FORMAT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INPUT_FORMAT", "Lcom/google/analytics/containertag/common/Key;");
				// Setting InputFormat affects only INPUT_FORMAT. Input above keeps its own field
				// and cache.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INPUT_FORMAT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='INSTANCE_LABEL']"
		[Register ("INSTANCE_LABEL")]
		public static Key InstanceLabel {
			// Every access runs the zero check first. A reset of INSTANCE_LABEL_jfieldId to zero
			// would only cost another lookup, not change the result.
			get {
				if (INSTANCE_LABEL_jfieldId == IntPtr.Zero)
					INSTANCE_LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE_LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_LABEL_jfieldId);
				// For a given field, repeated reads after no intervening set return wrappers for
				// the same Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INSTANCE_LABEL_jfieldId == IntPtr.Zero)
					INSTANCE_LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE_LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INSTANCE_LABEL_jfieldId, local_value);
				// Frees exactly the handle made two lines above, and no other.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='INSTANCE_NAME']"
		[Register ("INSTANCE_NAME")]
		public static Key InstanceName {
			// InstanceName and InstanceLabel are separate Java fields with separate cached IDs,
			// even though their names share a prefix.
			get {
				if (INSTANCE_NAME_jfieldId == IntPtr.Zero)
					INSTANCE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTANCE_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INSTANCE_NAME_jfieldId == IntPtr.Zero)
					INSTANCE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTANCE_NAME", "Lcom/google/analytics/containertag/common/Key;");
				// The conversion must precede the lookup check's use; here the ID is already
				// resolved by the preceding if, so the store can proceed.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INSTANCE_NAME_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='INTERVAL']"
		[Register ("INTERVAL")]
		public static Key Interval {
			// The type descriptor is the same for every property in this class, because each field
			// holds a Key instance.
			get {
				if (INTERVAL_jfieldId == IntPtr.Zero)
					INTERVAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERVAL", "Lcom/google/analytics/containertag/common/Key;");
				// If the descriptor did not match the Java field's declared type, the lookup above
				// would fail before this read runs.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INTERVAL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INTERVAL_jfieldId == IntPtr.Zero)
					INTERVAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERVAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INTERVAL_jfieldId, local_value);
				// Keeps the local reference table balanced: one handle created, one deleted per
				// set.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ITEM_SEPARATOR']"
		[Register ("ITEM_SEPARATOR")]
		public static Key ItemSeparator {
			// No argument validation happens on the managed side; the value is passed straight
			// through to the JVM.
			get {
				if (ITEM_SEPARATOR_jfieldId == IntPtr.Zero)
					ITEM_SEPARATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ITEM_SEPARATOR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ITEM_SEPARATOR_jfieldId);
				// The returned Key is a managed peer of the Java object, so members called on it
				// reach that same Java instance.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ITEM_SEPARATOR_jfieldId == IntPtr.Zero)
					ITEM_SEPARATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ITEM_SEPARATOR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ITEM_SEPARATOR_jfieldId, local_value);
				// Releasing here keeps repeated assignments from accumulating references within a
				// single JNI frame.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='JAVASCRIPT']"
		[Register ("JAVASCRIPT")]
		public static Key Javascript {
			// The Register attribute above records the Java field name for the binding runtime;
			// the string literals below are what the lookups actually use.
			get {
				if (JAVASCRIPT_jfieldId == IntPtr.Zero)
					JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JAVASCRIPT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JAVASCRIPT_jfieldId);
				// Ownership of the local reference ends with the wrapper; this getter keeps
				// nothing.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (JAVASCRIPT_jfieldId == IntPtr.Zero)
					JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JAVASCRIPT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// The field ID was resolved against class_ref, so the store goes to that class's
				// static field and not to an instance field.
				JNIEnv.SetStaticField (class_ref, JAVASCRIPT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='KEYWORD']"
		[Register ("KEYWORD")]
		public static Key Keyword {
			// Keyword reads KEYWORD; it is distinct from KeyValueSeparator below, which has its
			// own ID and name.
			get {
				if (KEYWORD_jfieldId == IntPtr.Zero)
					KEYWORD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KEYWORD", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KEYWORD_jfieldId);
				// The getter neither retries nor checks for failure; any error from the JNI calls
				// above propagates to the caller.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (KEYWORD_jfieldId == IntPtr.Zero)
					KEYWORD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KEYWORD", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, KEYWORD_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='KEY_VALUE_SEPARATOR']"
		[Register ("KEY_VALUE_SEPARATOR")]
		public static Key KeyValueSeparator {
			// The underscores in KEY_VALUE_SEPARATOR are part of the Java name and must stay
			// exactly as written in the lookup string.
			get {
				if (KEY_VALUE_SEPARATOR_jfieldId == IntPtr.Zero)
					KEY_VALUE_SEPARATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KEY_VALUE_SEPARATOR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KEY_VALUE_SEPARATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (KEY_VALUE_SEPARATOR_jfieldId == IntPtr.Zero)
					KEY_VALUE_SEPARATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KEY_VALUE_SEPARATOR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, KEY_VALUE_SEPARATOR_jfieldId, local_value);
				// As in every setter here, the delete follows the store and is not skipped on any
				// path.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LABEL']"
		[Register ("LABEL")]
		public static Key Label {
			// A read after a set on the same thread returns a wrapper for the object just stored
			// through this setter.
			get {
				if (LABEL_jfieldId == IntPtr.Zero)
					LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LABEL_jfieldId);
				// Both accessors of Label rely on LABEL_jfieldId, so the descriptor and name must
				// stay identical in both lookups.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LABEL_jfieldId == IntPtr.Zero)
					LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LABEL_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LANGUAGE']"
		[Register ("LANGUAGE")]
		public static Key Language {
			// The accessor never caches the returned Key, only the field ID, so the value can
			// change between two reads.
			get {
				if (LANGUAGE_jfieldId == IntPtr.Zero)
					LANGUAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANGUAGE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LANGUAGE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LANGUAGE_jfieldId == IntPtr.Zero)
					LANGUAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANGUAGE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Stores the new reference; earlier wrappers obtained from the getter still point
				// at whatever object they wrapped.
				JNIEnv.SetStaticField (class_ref, LANGUAGE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LIMIT']"
		[Register ("LIMIT")]
		public static Key Limit {
			// The cached ID stays valid as long as class_ref's class remains loaded, which is why
			// it is kept in a static field.
			get {
				if (LIMIT_jfieldId == IntPtr.Zero)
					LIMIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LIMIT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LIMIT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LIMIT_jfieldId == IntPtr.Zero)
					LIMIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LIMIT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Passing the handle by value is enough; the JVM takes its own reference as part
				// of the store.
				JNIEnv.SetStaticField (class_ref, LIMIT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LINK']"
		[Register ("LINK")]
		public static Key Link {
			// Link, LinkByPost and LinkId bind three separate Java fields, each resolved and
			// cached on its own.
			get {
				if (LINK_jfieldId == IntPtr.Zero)
					LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LINK_jfieldId);
				// The generic GetObject returns the managed Key wrapper for the Java object behind
				// __ret.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LINK_jfieldId == IntPtr.Zero)
					LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LINK_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LINK_BY_POST']"
		[Register ("LINK_BY_POST")]
		public static Key LinkByPost {
			// The lookup string LINK_BY_POST must match the Java field name exactly, including
			// case and underscores.
			get {
				if (LINK_BY_POST_jfieldId == IntPtr.Zero)
					LINK_BY_POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK_BY_POST", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LINK_BY_POST_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LINK_BY_POST_jfieldId == IntPtr.Zero)
					LINK_BY_POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK_BY_POST", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LINK_BY_POST_jfieldId, local_value);
				// Omitting this release would not fail at once, but repeated sets could later
				// exhaust the thread's local reference table.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LINK_ID']"
		[Register ("LINK_ID")]
		public static Key LinkId {
			// First access to LinkId does the name lookup; later accesses use LINK_ID_jfieldId
			// directly.
			get {
				if (LINK_ID_jfieldId == IntPtr.Zero)
					LINK_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LINK_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LINK_ID_jfieldId == IntPtr.Zero)
					LINK_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Uses the same cached ID as the getter, so get and set always address one and the
				// same Java field.
				JNIEnv.SetStaticField (class_ref, LINK_ID_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LIVE_ONLY']"
		[Register ("LIVE_ONLY")]
		public static Key LiveOnly {
			// Like every getter here, it reads the live Java field rather than a stored managed
			// value.
			get {
				if (LIVE_ONLY_jfieldId == IntPtr.Zero)
					LIVE_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LIVE_ONLY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LIVE_ONLY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LIVE_ONLY_jfieldId == IntPtr.Zero)
					LIVE_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LIVE_ONLY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// The store replaces the field's reference; the object previously held is no
				// longer reachable through LiveOnly.
				JNIEnv.SetStaticField (class_ref, LIVE_ONLY_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LOCAL_GIF_PATH']"
		[Register ("LOCAL_GIF_PATH")]
		public static Key LocalGifPath {
			// The name string in the lookup is the only link to the Java field. Renaming the C#
			// property does not change which field is read.
			get {
				if (LOCAL_GIF_PATH_jfieldId == IntPtr.Zero)
					LOCAL_GIF_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCAL_GIF_PATH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOCAL_GIF_PATH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LOCAL_GIF_PATH_jfieldId == IntPtr.Zero)
					LOCAL_GIF_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCAL_GIF_PATH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Requires LOCAL_GIF_PATH_jfieldId to be resolved, which the if above guarantees
				// before this line runs.
				JNIEnv.SetStaticField (class_ref, LOCAL_GIF_PATH_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='LOCATION']"
		[Register ("LOCATION")]
		public static Key Location {
			// Location ends the property list. It follows the same lookup, fetch and wrap sequence
			// as every property above.
			get {
				if (LOCATION_jfieldId == IntPtr.Zero)
					LOCATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCATION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOCATION_jfieldId);
				// The local reference goes to the wrapper here, leaving nothing for this getter to
				// release.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LOCATION_jfieldId == IntPtr.Zero)
					LOCATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCATION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Stores into LOCATION through the cached ID; the handle is freed on the next
				// line.
				JNIEnv.SetStaticField (class_ref, LOCATION_jfieldId, local_value);
				// Balances the handle created by ToLocalJniHandle, so each call to this setter
				// leaves no local references behind.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}
	}
}
