/*
 * Exposes the static Key constants of the Java class com/google/analytics/containertag/common/Key
 * to C# as properties that read and write those Java static fields through JNI. Each property has
 * a static IntPtr that caches its JNI field ID. Zero means the ID has not been looked up yet, so
 * the first get or set resolves it by field name and type signature, and later calls reuse it.
 * Getters read the field into a local reference and hand ownership to Java.Lang.Object.GetObject,
 * which returns the managed Key wrapper; setters turn the managed value into a local reference,
 * store it, then delete that reference. Every lookup and access goes through class_ref, which must
 * name the loaded Java class before any accessor runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Analytics.Containertag.Common {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']"
	[global::Android.Runtime.Register ("com/google/analytics/containertag/common/Key", DoNotGenerateAcw=true)]
	public sealed partial class Key : global::Java.Lang.Enum {

		internal static IntPtr java_class_handle;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ACCOUNT']"
		[Register ("ACCOUNT")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Account {
			// Resolves the field ID once, then reads Java's current ACCOUNT value on every call. A
			// value stored earlier through the setter, or by Java code, is therefore visible here.
			get {
				// IntPtr.Zero marks the ID as not yet resolved. The signature "L...Key;" declares
				// the Java field's type as Key. If the name or type does not match the Java class,
				// the lookup raises an exception instead of returning a usable ID.
				if (ACCOUNT_jfieldId == IntPtr.Zero)
					ACCOUNT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACCOUNT", "Lcom/google/analytics/containertag/common/Key;");
				// GetStaticObjectField returns a new JNI local reference, or IntPtr.Zero when the
				// Java field holds null. That reference must be released, and the next line does
				// it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ACCOUNT_jfieldId);
				// TransferLocalRef gives the local reference to GetObject, which wraps it in a
				// managed Key and releases the local ref, so the caller keeps no handle to clean
				// up. A zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes value into Java's static ACCOUNT field. It uses the same cached ID as the
			// getter, so whichever accessor runs first does the lookup.
			set {
				if (ACCOUNT_jfieldId == IntPtr.Zero)
					ACCOUNT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACCOUNT", "Lcom/google/analytics/containertag/common/Key;");
				// ToLocalJniHandle makes a fresh local reference to the Java object behind value.
				// A null value gives IntPtr.Zero, which stores a Java null in the field.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Once the field is set, Java keeps its own reference to the object, so the
				// temporary local handle is no longer needed after this call.
				JNIEnv.SetStaticField (class_ref, ACCOUNT_jfieldId, local_value);
				// Local references take slots in a limited per-thread table. Deleting the handle
				// here stops repeated sets from filling that table before control returns to Java.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Holds the ACCOUNT field ID shared by the getter and the setter. JNI field IDs stay valid
		/// while the class is loaded, so nothing clears it.
		/// </summary>
		static IntPtr ACCOUNT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ACTIVITY']"
		[Register ("ACTIVITY")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Activity {
			// Follows the same read path as Account but targets the Java field ACTIVITY. The name
			// string passed to the lookup must match the Java declaration exactly.
			get {
				// Example trace: the first read of Activity finds ACTIVITY_jfieldId equal to
				// IntPtr.Zero, calls GetStaticFieldID once and stores the ID. A second read, or a
				// later set, finds it non-zero and goes straight to the field access.
				if (ACTIVITY_jfieldId == IntPtr.Zero)
					ACTIVITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACTIVITY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ACTIVITY_jfieldId);
				// Ownership of the reference from the previous line moves to GetObject here.
				// Deleting that reference again afterwards would release it a second time.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ACTIVITY_jfieldId == IntPtr.Zero)
					ACTIVITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACTIVITY", "Lcom/google/analytics/containertag/common/Key;");
				// The conversion is made on each set and never cached, because a local reference
				// lasts only until the current native frame ends.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ACTIVITY_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Starts as IntPtr.Zero by default for a static field. No lock guards the first lookup, so
		/// two threads may both resolve it; both store the same ID value.
		/// </summary>
		static IntPtr ACTIVITY_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ADDITIONAL_PARAMS']"
		[Register ("ADDITIONAL_PARAMS")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AdditionalParams {
			// Reads ADDITIONAL_PARAMS. The C# property name differs from the Java name, and only
			// the string in the lookup decides which Java field is read.
			get {
				if (ADDITIONAL_PARAMS_jfieldId == IntPtr.Zero)
					ADDITIONAL_PARAMS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADDITIONAL_PARAMS", "Lcom/google/analytics/containertag/common/Key;");
				// Same pattern: the field is read fresh on each access, with no managed copy of
				// the Key kept between calls.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADDITIONAL_PARAMS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ADDITIONAL_PARAMS_jfieldId == IntPtr.Zero)
					ADDITIONAL_PARAMS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADDITIONAL_PARAMS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// SetStaticField writes through the ID cached in ADDITIONAL_PARAMS_jfieldId. An ID
				// resolved for a different field name would write the wrong constant.
				JNIEnv.SetStaticField (class_ref, ADDITIONAL_PARAMS_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Cached ID for ADDITIONAL_PARAMS, filled by whichever of its two accessors runs first.
		/// </summary>
		static IntPtr ADDITIONAL_PARAMS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ADVERTISER']"
		[Register ("ADVERTISER")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Advertiser {
			// Reads the Java field ADVERTISER, following the cache-then-read steps described for
			// Account.
			get {
				if (ADVERTISER_jfieldId == IntPtr.Zero)
					ADVERTISER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADVERTISER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADVERTISER_jfieldId);
				// The result is a managed Key. It is null only when the Java field itself holds
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ADVERTISER_jfieldId == IntPtr.Zero)
					ADVERTISER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADVERTISER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ADVERTISER_jfieldId, local_value);
				// Freed right after the store, in the same order as every other setter here:
				// convert, store, delete.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Per-field cache. Each Java constant has its own slot, because a field ID is valid only
		/// for the field it was resolved for.
		/// </summary>
		static IntPtr ADVERTISER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ALGORITHM']"
		[Register ("ALGORITHM")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Algorithm {
			// Reads the Java field ALGORITHM through the cached field ID.
			get {
				if (ALGORITHM_jfieldId == IntPtr.Zero)
					ALGORITHM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALGORITHM", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALGORITHM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ALGORITHM_jfieldId == IntPtr.Zero)
					ALGORITHM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALGORITHM", "Lcom/google/analytics/containertag/common/Key;");
				// value may be any Key wrapper, including one obtained from another getter in this
				// class. Its Java object is what ends up stored.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ALGORITHM_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ALGORITHM, zero until first use.
		/// </summary>
		static IntPtr ALGORITHM_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ALLOW_ANCHOR']"
		[Register ("ALLOW_ANCHOR")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AllowAnchor {
			// Reads ALLOW_ANCHOR. Its signature string is identical to the others because every
			// constant in this class has type Key.
			get {
				if (ALLOW_ANCHOR_jfieldId == IntPtr.Zero)
					ALLOW_ANCHOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALLOW_ANCHOR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALLOW_ANCHOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ALLOW_ANCHOR_jfieldId == IntPtr.Zero)
					ALLOW_ANCHOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALLOW_ANCHOR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ALLOW_ANCHOR_jfieldId, local_value);
				// Releases the temporary handle. The Java field's own reference is unaffected.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ALLOW_ANCHOR, shared by its getter and setter.
		/// </summary>
		static IntPtr ALLOW_ANCHOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ALLOW_HASH']"
		[Register ("ALLOW_HASH")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AllowHash {
			// Reads ALLOW_HASH, with the lookup cost paid only on the first access.
			get {
				if (ALLOW_HASH_jfieldId == IntPtr.Zero)
					ALLOW_HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALLOW_HASH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALLOW_HASH_jfieldId);
				// Each call returns a managed wrapper for whatever Java object the field holds at
				// that moment.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ALLOW_HASH_jfieldId == IntPtr.Zero)
					ALLOW_HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALLOW_HASH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ALLOW_HASH_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ALLOW_HASH.
		/// </summary>
		static IntPtr ALLOW_HASH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ALLOW_LINKER']"
		[Register ("ALLOW_LINKER")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AllowLinker {
			// Reads ALLOW_LINKER using the same lazy field-ID scheme.
			get {
				if (ALLOW_LINKER_jfieldId == IntPtr.Zero)
					ALLOW_LINKER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALLOW_LINKER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALLOW_LINKER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ALLOW_LINKER_jfieldId == IntPtr.Zero)
					ALLOW_LINKER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALLOW_LINKER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Stores the handle made on the line above. If value was null, this writes a Java
				// null into ALLOW_LINKER.
				JNIEnv.SetStaticField (class_ref, ALLOW_LINKER_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ALLOW_LINKER.
		/// </summary>
		static IntPtr ALLOW_LINKER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ANALYTICS_FIELDS']"
		[Register ("ANALYTICS_FIELDS")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AnalyticsFields {
			// Reads ANALYTICS_FIELDS, looking up its ID first if the cache is still zero.
			get {
				if (ANALYTICS_FIELDS_jfieldId == IntPtr.Zero)
					ANALYTICS_FIELDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANALYTICS_FIELDS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANALYTICS_FIELDS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ANALYTICS_FIELDS_jfieldId == IntPtr.Zero)
					ANALYTICS_FIELDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANALYTICS_FIELDS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Writes to the same field the getter reads, so a later get returns the stored
				// object.
				JNIEnv.SetStaticField (class_ref, ANALYTICS_FIELDS_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ANALYTICS_FIELDS.
		/// </summary>
		static IntPtr ANALYTICS_FIELDS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ANALYTICS_PASS_THROUGH']"
		[Register ("ANALYTICS_PASS_THROUGH")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AnalyticsPassThrough {
			// Reads ANALYTICS_PASS_THROUGH. The property name drops the underscores, but the JNI
			// lookup keeps the exact Java spelling.
			get {
				if (ANALYTICS_PASS_THROUGH_jfieldId == IntPtr.Zero)
					ANALYTICS_PASS_THROUGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANALYTICS_PASS_THROUGH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANALYTICS_PASS_THROUGH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ANALYTICS_PASS_THROUGH_jfieldId == IntPtr.Zero)
					ANALYTICS_PASS_THROUGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANALYTICS_PASS_THROUGH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ANALYTICS_PASS_THROUGH_jfieldId, local_value);
				// Deletes the local reference made two lines above.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ANALYTICS_PASS_THROUGH.
		/// </summary>
		static IntPtr ANALYTICS_PASS_THROUGH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ANONYMIZE_IP']"
		[Register ("ANONYMIZE_IP")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AnonymizeIp {
			// Reads ANONYMIZE_IP through the cached ID.
			get {
				if (ANONYMIZE_IP_jfieldId == IntPtr.Zero)
					ANONYMIZE_IP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANONYMIZE_IP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ANONYMIZE_IP_jfieldId);
				// GetObject releases the transferred local reference, so repeated reads do not
				// build up handles.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ANONYMIZE_IP_jfieldId == IntPtr.Zero)
					ANONYMIZE_IP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ANONYMIZE_IP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ANONYMIZE_IP_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ANONYMIZE_IP.
		/// </summary>
		static IntPtr ANONYMIZE_IP_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='APP_NAME']"
		[Register ("APP_NAME")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AppName {
			// Reads APP_NAME, following the same cache-then-read steps as every accessor above.
			get {
				if (APP_NAME_jfieldId == IntPtr.Zero)
					APP_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (APP_NAME_jfieldId == IntPtr.Zero)
					APP_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, APP_NAME_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for APP_NAME.
		/// </summary>
		static IntPtr APP_NAME_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='APP_VERSION']"
		[Register ("APP_VERSION")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key AppVersion {
			// Reads APP_VERSION through its own cached ID.
			get {
				if (APP_VERSION_jfieldId == IntPtr.Zero)
					APP_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_VERSION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (APP_VERSION_jfieldId == IntPtr.Zero)
					APP_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_VERSION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, APP_VERSION_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for APP_VERSION.
		/// </summary>
		static IntPtr APP_VERSION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ARG0']"
		[Register ("ARG0")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Arg0 {
			// Reads ARG0. The digit is part of the Java field name and must stay in the lookup
			// string.
			get {
				if (ARG0_jfieldId == IntPtr.Zero)
					ARG0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARG0", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARG0_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ARG0_jfieldId == IntPtr.Zero)
					ARG0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARG0", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ARG0_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ARG0, separate from ARG1's even though the names differ by one character.
		/// </summary>
		static IntPtr ARG0_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ARG1']"
		[Register ("ARG1")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Arg1 {
			// Reads ARG1 by the same steps as ARG0, with its own ID slot.
			get {
				if (ARG1_jfieldId == IntPtr.Zero)
					ARG1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARG1", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARG1_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ARG1_jfieldId == IntPtr.Zero)
					ARG1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARG1", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ARG1_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ARG1.
		/// </summary>
		static IntPtr ARG1_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='ATTRIBUTE']"
		[Register ("ATTRIBUTE")]
		public static unsafe global::Com.Google.Analytics.Containertag.Common.Key Attribute {
			// Reads ATTRIBUTE. Like the other properties, it is static, so no Key instance is
			// needed to reach it.
			get {
				if (ATTRIBUTE_jfieldId == IntPtr.Zero)
					ATTRIBUTE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ATTRIBUTE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ATTRIBUTE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ATTRIBUTE_jfieldId == IntPtr.Zero)
					ATTRIBUTE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ATTRIBUTE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ATTRIBUTE_jfieldId, local_value);
				// Last setter in this group, with the same convert, store and delete order.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// ID cache for ATTRIBUTE.
		/// </summary>
		static IntPtr ATTRIBUTE_jfieldId;

		/// <summary>
		/// More per-field ID slots in the NAME_jfieldId pattern. Each is a static IntPtr that
		/// starts as IntPtr.Zero, the value the accessors above treat as not yet looked up.
		/// </summary>
		static IntPtr AUTO_LINK_DOMAINS_jfieldId;
		static IntPtr CACHE_BUSTER_jfieldId;
		static IntPtr CACHE_BUSTER_VALUE_jfieldId;
		static IntPtr CAMPAIGN_CONTENT_KEY_jfieldId;
		static IntPtr CAMPAIGN_CONTENT_OVERRIDE_jfieldId;
		static IntPtr CAMPAIGN_COOKIE_TIMEOUT_jfieldId;
		static IntPtr CAMPAIGN_MEDIUM_KEY_jfieldId;
		static IntPtr CAMPAIGN_MEDIUM_OVERRIDE_jfieldId;
		static IntPtr CAMPAIGN_NAME_KEY_jfieldId;
		static IntPtr CAMPAIGN_NAME_OVERRIDE_jfieldId;
		static IntPtr CAMPAIGN_NO_KEY_jfieldId;
		static IntPtr CAMPAIGN_SOURCE_KEY_jfieldId;
		static IntPtr CAMPAIGN_SOURCE_OVERRIDE_jfieldId;
		static IntPtr CAMPAIGN_TERM_KEY_jfieldId;
		static IntPtr CAMPAIGN_TERM_OVERRIDE_jfieldId;
		static IntPtr CAMPAIGN_TRACK_jfieldId;
		static IntPtr CATEGORY_jfieldId;
		/// <summary>
		/// Each slot is distinct. Sharing one IntPtr between two field names would give one
		/// constant's field ID to lookups of another.
		/// </summary>
		static IntPtr CHECK_VALIDATION_jfieldId;
		static IntPtr CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId;
		static IntPtr CLICK_ID_jfieldId;
		static IntPtr CLIENT_INFO_jfieldId;
		static IntPtr COMPANY_jfieldId;
		static IntPtr COMPONENT_jfieldId;
		static IntPtr CONTENT_DESCRIPTION_jfieldId;
		static IntPtr CONTENT_GROUP_jfieldId;
		static IntPtr CONVERSION_ID_jfieldId;
		static IntPtr COOKIE_DOMAIN_jfieldId;
		static IntPtr COOKIE_EXPIRATION_jfieldId;
		static IntPtr COOKIE_NAME_jfieldId;
		static IntPtr COOKIE_PATH_jfieldId;
		static IntPtr COOKIE_PATH_COPY_jfieldId;
		static IntPtr COUNTRY_jfieldId;
		static IntPtr CURRENCY_CODE_jfieldId;
		static IntPtr CUSTOMER_ID_jfieldId;
		static IntPtr CUSTOM_VARS_jfieldId;
		static IntPtr DATA_LAYER_VERSION_jfieldId;
		static IntPtr DATA_PROVIDER_ID_jfieldId;
		static IntPtr DEBUG_jfieldId;
		static IntPtr DECORATE_FORM_jfieldId;
		static IntPtr DECORATE_FORMS_AUTO_LINK_jfieldId;
		static IntPtr DECORATE_LINK_jfieldId;
		static IntPtr DEFAULT_PAGES_jfieldId;
		static IntPtr DEFAULT_VALUE_jfieldId;
		static IntPtr DEPENDENCIES_jfieldId;
		static IntPtr DETECT_FLASH_jfieldId;
		static IntPtr DETECT_TITLE_jfieldId;
		static IntPtr DIMENSION_jfieldId;
		static IntPtr DOMAIN_NAME_jfieldId;
		static IntPtr DOUBLE_CLICK_jfieldId;
		static IntPtr ECOMMERCE_MACRO_DATA_jfieldId;
		static IntPtr ECOMMERCE_USE_DATA_LAYER_jfieldId;
		static IntPtr ELEMENT_jfieldId;
		static IntPtr EMAIL_jfieldId;
		static IntPtr EMPLOYEE_RANGE_jfieldId;
		static IntPtr ENABLE_ECOMMERCE_jfieldId;
		static IntPtr ESCAPE_jfieldId;
		static IntPtr EVENT_ACTION_jfieldId;
		static IntPtr EVENT_CATEGORY_jfieldId;
		static IntPtr EVENT_LABEL_jfieldId;
		static IntPtr EVENT_VALUE_jfieldId;
		static IntPtr EXCEPTION_DESCRIPTION_jfieldId;
		static IntPtr EXCEPTION_FATAL_jfieldId;
		static IntPtr FIELDS_TO_SET_jfieldId;
		static IntPtr FORCE_SSL_jfieldId;
		static IntPtr FORM_OBJECT_jfieldId;
		static IntPtr FUNCTION_jfieldId;
		static IntPtr FUNCTION_CALL_NAME_jfieldId;
		static IntPtr GROUP_jfieldId;
		static IntPtr GTM_ON_FAILURE_jfieldId;
		static IntPtr GTM_ON_SUCCESS_jfieldId;
		static IntPtr HIT_CALLBACK_jfieldId;
		static IntPtr HTML_jfieldId;
		/// <summary>
		/// The name is kept exactly as the Java field name plus the _jfieldId suffix, as with the
		/// slots above.
		/// </summary>
		static IntPtr ID_jfieldId;
		static IntPtr IGNORED_ORGANIC_jfieldId;
		static IntPtr IGNORED_REF_jfieldId;
		static IntPtr IGNORE_CASE_jfieldId;
		static IntPtr INPUT_jfieldId;
		static IntPtr INPUT_FORMAT_jfieldId;
		static IntPtr INSTANCE_LABEL_jfieldId;
		static IntPtr INSTANCE_NAME_jfieldId;
		static IntPtr INTERVAL_jfieldId;
		static IntPtr ITEM_SEPARATOR_jfieldId;
		static IntPtr JAVASCRIPT_jfieldId;
		static IntPtr KEYWORD_jfieldId;
		static IntPtr KEY_VALUE_SEPARATOR_jfieldId;
		static IntPtr LABEL_jfieldId;
		static IntPtr LANGUAGE_jfieldId;
		static IntPtr LIMIT_jfieldId;
		static IntPtr LINK_jfieldId;
		static IntPtr LINK_BY_POST_jfieldId;
		static IntPtr LINK_ID_jfieldId;
		static IntPtr LIVE_ONLY_jfieldId;
		static IntPtr LOCAL_GIF_PATH_jfieldId;
		static IntPtr LOCATION_jfieldId;
		static IntPtr MAP_jfieldId;
		static IntPtr MAX_jfieldId;
		static IntPtr METRIC_jfieldId;
		static IntPtr MIN_jfieldId;
		/// <summary>
		/// Static storage begins zeroed when the type is first initialized, so no explicit
		/// initializer is needed for these slots.
		/// </summary>
		static IntPtr NAME_jfieldId;
		static IntPtr NAMESPACE_CODE_jfieldId;
		static IntPtr NAMESPACE_ID_jfieldId;
		static IntPtr NAMESPACE_VALUE_jfieldId;
		static IntPtr NONINTERACTION_jfieldId;
		static IntPtr NOT_DEFAULT_MACRO_jfieldId;
		static IntPtr NO_PADDING_jfieldId;
		static IntPtr NUMBER_jfieldId;
		static IntPtr OPTOUT_jfieldId;
		static IntPtr ORDER_jfieldId;
		static IntPtr ORDER_ID_jfieldId;
		static IntPtr ORDER_VALUE_jfieldId;
		static IntPtr ORDINAL_jfieldId;
		static IntPtr ORGANIC_jfieldId;
		static IntPtr OUTPUT_FORMAT_jfieldId;
		static IntPtr PAGE_jfieldId;
		static IntPtr PAGE_PATH_jfieldId;
		static IntPtr PARTITION_jfieldId;
		static IntPtr PIXEL_jfieldId;
		static IntPtr PLATFORM_jfieldId;
		static IntPtr PRICES_jfieldId;
		static IntPtr PRIORITY_jfieldId;
		static IntPtr PRODUCT_jfieldId;
		static IntPtr PRODUCT_ID_jfieldId;
		static IntPtr PRODUCT_IDS_jfieldId;
		static IntPtr PUSH_AFTER_EVALUATE_jfieldId;
		static IntPtr QUANTITY_jfieldId;
		static IntPtr QUERY_KEY_jfieldId;
		static IntPtr REFERRER_jfieldId;
		static IntPtr REFERRER_OVERRIDE_jfieldId;
		static IntPtr REVENUE_jfieldId;
		static IntPtr SAMPLE_RATE_jfieldId;
		static IntPtr SEND_HITS_TO_GOOGLE_jfieldId;
		static IntPtr SERVER_SIDE_jfieldId;
		static IntPtr SESSION_CONTROL_jfieldId;
		static IntPtr SESSION_COOKIE_TIMEOUT_jfieldId;
		static IntPtr SITE_SPEED_SAMPLE_RATE_jfieldId;
		static IntPtr SOCIAL_ACTION_jfieldId;
		static IntPtr SOCIAL_ACTION_TARGET_jfieldId;
		static IntPtr SOCIAL_NETWORK_jfieldId;
		static IntPtr SOCIAL_USE_DATA_LAYER_jfieldId;
		static IntPtr STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId;
		static IntPtr STRIP_WWW_jfieldId;
		static IntPtr TAG_ID_jfieldId;
		static IntPtr TARGET_URL_jfieldId;
		static IntPtr TIMING_CATEGORY_jfieldId;
		static IntPtr TIMING_LABEL_jfieldId;
		static IntPtr TIMING_SAMPLE_RATE_jfieldId;
		static IntPtr TIMING_VALUE_jfieldId;
		static IntPtr TIMING_VAR_jfieldId;
		static IntPtr TITLE_jfieldId;
		static IntPtr TRACKER_NAME_jfieldId;
		static IntPtr TRACK_APPVIEW_jfieldId;
		static IntPtr TRACK_DATA_jfieldId;
		static IntPtr TRACK_EVENT_jfieldId;
		static IntPtr TRACK_EXCEPTION_jfieldId;
		static IntPtr TRACK_SOCIAL_jfieldId;
		static IntPtr TRACK_TIMING_jfieldId;
		static IntPtr TRACK_TRANSACTION_jfieldId;
		static IntPtr TRANSACTION_DATALAYER_MAP_jfieldId;
		static IntPtr TRANSACTION_ID_jfieldId;
		static IntPtr TRANSACTION_ITEM_DATALAYER_MAP_jfieldId;
		static IntPtr TRANSACTION_VARIABLE_jfieldId;
		/// <summary>
		/// Same zero-initialized IntPtr pattern as its neighbours.
		/// </summary>
		static IntPtr TYPE_jfieldId;
		static IntPtr UNREPEATABLE_jfieldId;
		static IntPtr URL_jfieldId;
		static IntPtr USER_ID_jfieldId;
		static IntPtr USER_VARIABLE_jfieldId;
		static IntPtr USE_DATA_LAYER_jfieldId;
		static IntPtr USE_HASH_jfieldId;
		static IntPtr USE_IFRAME_jfieldId;
		static IntPtr USE_IMAGE_TAG_jfieldId;
		static IntPtr USE_POSTSCRIBE_jfieldId;
		static IntPtr VALUE_jfieldId;
		static IntPtr VALUE_IN_DOLLARS_jfieldId;
		static IntPtr VISITOR_COOKIE_TIMEOUT_jfieldId;
		static IntPtr WAIT_FOR_TAGS_jfieldId;
		static IntPtr WAIT_FOR_TAGS_TIMEOUT_jfieldId;
		/// <summary>
		/// Final field-ID slot in the list, declared like the rest.
		/// </summary>
		static IntPtr WIDGET_IDS_jfieldId;

		/// <summary>
		/// Zero-initialized static slot. The suffix _Ljava_lang_String_ follows the JNI signature
		/// notation for a String parameter, as used in the Key signatures above.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <summary>
		/// Zero-initialized static IntPtr, declared alongside the slot above it.
		/// </summary>
		static IntPtr id_values;
	}
}
