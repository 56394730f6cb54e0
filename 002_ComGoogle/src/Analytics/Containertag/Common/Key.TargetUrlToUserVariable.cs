/*
 * Exposes static constants of the Java Key enum as C# static properties, reading or writing the
 * Java field through JNI on each access instead of keeping the value in managed code. Every
 * property follows one pattern: look up the JNI field ID the first time it is needed, cache it in
 * a static IntPtr, then pair it with class_ref to get or set the field. The getter wraps the
 * returned local reference in a managed Key that takes over ownership of that reference. The
 * setter makes a temporary local reference for the value, stores it in the Java field and deletes
 * it straight away. The only state these members keep between calls is the cached field IDs.
 */
using System;

using Android.Runtime;
using Java.Lang;

namespace Com.Google.Analytics.Containertag.Common {
	public sealed partial class Key : Java.Lang.Enum {

		/// <summary>
		/// Register ties this property to the Java static field TARGET_URL, so the binding layer
		/// can map between the C# member and the Java field name.
		/// </summary>
		[Register ("TARGET_URL")]
		public static Com.Google.Analytics.Containertag.Common.Key TargetUrl {
			get {
				// IntPtr.Zero marks an ID not yet looked up; the first access resolves it by field
				// name and JNI type descriptor, and later accesses reuse the cached value.
				if (TARGET_URL_jfieldId == IntPtr.Zero)
					TARGET_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_URL", "Lcom/google/analytics/containertag/common/Key;");
				// The field is read on every call, so a value changed on the Java side or through
				// the setter is seen by the next get.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TARGET_URL_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to
				// GetObject, which becomes responsible for releasing it; that is why the getter
				// has no DeleteLocalRef of its own.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter repeats the lazy lookup because either accessor may run first, and
				// both share TARGET_URL_jfieldId.
				if (TARGET_URL_jfieldId == IntPtr.Zero)
					TARGET_URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_URL", "Lcom/google/analytics/containertag/common/Key;");
				// Produces a new local JNI reference to the Java object behind the managed
				// wrapper; this method owns it and must release it.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				// Once stored, the Java static field holds its own reference to the object and no
				// longer depends on the local handle.
				JNIEnv.SetStaticField (class_ref, TARGET_URL_jfieldId, __ret);
				// The delete must come after SetStaticField: freeing first would pass a released
				// handle, and skipping it would keep a local reference slot in use until the
				// native frame ends.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Same get and set pattern bound to TIMING_CATEGORY; GetStaticFieldID matches both the
		/// name and the exact type, so the descriptor string must stay in step with the Java field.
		/// </summary>
		[Register ("TIMING_CATEGORY")]
		public static Com.Google.Analytics.Containertag.Common.Key TimingCategory {
			get {
				// The descriptor "L...;" is JNI notation for an object of the named class, with
				// slashes in place of dots in the package path.
				if (TIMING_CATEGORY_jfieldId == IntPtr.Zero)
					TIMING_CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_CATEGORY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMING_CATEGORY_jfieldId);
				// Each get returns a managed wrapper for whatever object the Java field holds at
				// that moment.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMING_CATEGORY_jfieldId == IntPtr.Zero)
					TIMING_CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_CATEGORY", "Lcom/google/analytics/containertag/common/Key;");
				// A value assigned here replaces the Java static field for every Java caller, not
				// only for managed code.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TIMING_CATEGORY_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Binds TIMING_LABEL with its own cached ID field, so looking up this field never reuses
		/// another property's ID.
		/// </summary>
		[Register ("TIMING_LABEL")]
		public static Com.Google.Analytics.Containertag.Common.Key TimingLabel {
			get {
				if (TIMING_LABEL_jfieldId == IntPtr.Zero)
					TIMING_LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_LABEL", "Lcom/google/analytics/containertag/common/Key;");
				// The call uses class_ref, the Java class handle every accessor here resolves
				// against, together with the cached ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMING_LABEL_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMING_LABEL_jfieldId == IntPtr.Zero)
					TIMING_LABEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_LABEL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				// Write order is lookup, convert, store, delete; each step needs the result of the
				// one before it.
				JNIEnv.SetStaticField (class_ref, TIMING_LABEL_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TIMING_SAMPLE_RATE; despite the name, the property holds a Key enum constant,
		/// not a numeric rate.
		/// </summary>
		[Register ("TIMING_SAMPLE_RATE")]
		public static Com.Google.Analytics.Containertag.Common.Key TimingSampleRate {
			get {
				// A zero check rather than a separate flag keeps the cache to one field; a
				// successful lookup yields a non-zero ID.
				if (TIMING_SAMPLE_RATE_jfieldId == IntPtr.Zero)
					TIMING_SAMPLE_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_SAMPLE_RATE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMING_SAMPLE_RATE_jfieldId);
				// Ownership passes to the wrapper here, so the local reference must not also be
				// deleted by this getter.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMING_SAMPLE_RATE_jfieldId == IntPtr.Zero)
					TIMING_SAMPLE_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_SAMPLE_RATE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TIMING_SAMPLE_RATE_jfieldId, __ret);
				// Releases the temporary reference made by ToLocalJniHandle; the wrapper passed in
				// as value is left as it was.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TIMING_VALUE; like the other timing properties it returns a Key constant rather
		/// than a measured value.
		/// </summary>
		[Register ("TIMING_VALUE")]
		public static Com.Google.Analytics.Containertag.Common.Key TimingValue {
			get {
				if (TIMING_VALUE_jfieldId == IntPtr.Zero)
					TIMING_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMING_VALUE_jfieldId);
				// Reading the same property twice may return two wrapper objects, so compare
				// results with Equals or the Java enum semantics rather than assuming one managed
				// instance.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMING_VALUE_jfieldId == IntPtr.Zero)
					TIMING_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TIMING_VALUE_jfieldId, __ret);
				// Leaving this call out inside a loop of sets would add one live local reference
				// per iteration.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TIMING_VAR, with its own cached TIMING_VAR_jfieldId.
		/// </summary>
		[Register ("TIMING_VAR")]
		public static Com.Google.Analytics.Containertag.Common.Key TimingVar {
			get {
				// Two threads reaching this check together may both perform the lookup; each gets
				// the ID of the same field, so the stored value is the same either way.
				if (TIMING_VAR_jfieldId == IntPtr.Zero)
					TIMING_VAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_VAR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMING_VAR_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMING_VAR_jfieldId == IntPtr.Zero)
					TIMING_VAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMING_VAR", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				// The same ID serves both reads and writes, since a JNI field ID identifies the
				// field and not the direction of access.
				JNIEnv.SetStaticField (class_ref, TIMING_VAR_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TITLE; the C# name is the Java constant name converted to Pascal case, which is
		/// how every property here is named.
		/// </summary>
		[Register ("TITLE")]
		public static Com.Google.Analytics.Containertag.Common.Key Title {
			get {
				if (TITLE_jfieldId == IntPtr.Zero)
					TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TITLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TITLE_jfieldId);
				// The Key type argument tells GetObject which managed wrapper class to create for
				// the returned reference.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TITLE_jfieldId == IntPtr.Zero)
					TITLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TITLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TITLE_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACKER_NAME; the C# name drops the underscore but keeps the Java word order.
		/// </summary>
		[Register ("TRACKER_NAME")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackerName {
			get {
				// A lookup that fails because the Java field is missing leaves the cached ID
				// unset, so the next access tries the lookup again.
				if (TRACKER_NAME_jfieldId == IntPtr.Zero)
					TRACKER_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACKER_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACKER_NAME_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACKER_NAME_jfieldId == IntPtr.Zero)
					TRACKER_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACKER_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACKER_NAME_jfieldId, __ret);
				// After this line the setter holds no JNI references of its own.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_APPVIEW; the Pascal-case name keeps Appview as one word, matching the
		/// single Java token.
		/// </summary>
		[Register ("TRACK_APPVIEW")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackAppview {
			get {
				if (TRACK_APPVIEW_jfieldId == IntPtr.Zero)
					TRACK_APPVIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_APPVIEW", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_APPVIEW_jfieldId);
				// The returned Key belongs to the caller; the local reference inside it is no
				// longer tracked by this getter.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_APPVIEW_jfieldId == IntPtr.Zero)
					TRACK_APPVIEW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_APPVIEW", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_APPVIEW_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_DATA, following the same lazy lookup and ownership rules as the
		/// properties above.
		/// </summary>
		[Register ("TRACK_DATA")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackData {
			get {
				if (TRACK_DATA_jfieldId == IntPtr.Zero)
					TRACK_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_DATA", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_DATA_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_DATA_jfieldId == IntPtr.Zero)
					TRACK_DATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_DATA", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_DATA_jfieldId, __ret);
				// Local references are limited per native frame, which is why each set releases
				// its handle at once instead of leaving it to frame exit.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_EVENT; the Register name must match the Java field exactly, including
		/// case and underscores.
		/// </summary>
		[Register ("TRACK_EVENT")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackEvent {
			get {
				if (TRACK_EVENT_jfieldId == IntPtr.Zero)
					TRACK_EVENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_EVENT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_EVENT_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_EVENT_jfieldId == IntPtr.Zero)
					TRACK_EVENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_EVENT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_EVENT_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_EXCEPTION; this is a Key constant, not a Java or .NET exception type.
		/// </summary>
		[Register ("TRACK_EXCEPTION")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackException {
			get {
				if (TRACK_EXCEPTION_jfieldId == IntPtr.Zero)
					TRACK_EXCEPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_EXCEPTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_EXCEPTION_jfieldId);
				// Nothing is cached from the field value itself, only its ID, so no stale Key is
				// returned after the Java field changes.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_EXCEPTION_jfieldId == IntPtr.Zero)
					TRACK_EXCEPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_EXCEPTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_EXCEPTION_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_SOCIAL with its own cached TRACK_SOCIAL_jfieldId.
		/// </summary>
		[Register ("TRACK_SOCIAL")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackSocial {
			get {
				if (TRACK_SOCIAL_jfieldId == IntPtr.Zero)
					TRACK_SOCIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_SOCIAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_SOCIAL_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_SOCIAL_jfieldId == IntPtr.Zero)
					TRACK_SOCIAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_SOCIAL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_SOCIAL_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_TIMING; it sits beside the TIMING_* properties above but uses a separate
		/// Java field and cached ID.
		/// </summary>
		[Register ("TRACK_TIMING")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackTiming {
			get {
				if (TRACK_TIMING_jfieldId == IntPtr.Zero)
					TRACK_TIMING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_TIMING", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_TIMING_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_TIMING_jfieldId == IntPtr.Zero)
					TRACK_TIMING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_TIMING", "Lcom/google/analytics/containertag/common/Key;");
				// ToLocalJniHandle gives a handle that is valid only in the current native frame,
				// which is why it is stored and freed within this one call.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_TIMING_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRACK_TRANSACTION; the TRANSACTION_* properties that follow are separate Java
		/// fields.
		/// </summary>
		[Register ("TRACK_TRANSACTION")]
		public static Com.Google.Analytics.Containertag.Common.Key TrackTransaction {
			get {
				if (TRACK_TRANSACTION_jfieldId == IntPtr.Zero)
					TRACK_TRANSACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_TRANSACTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRACK_TRANSACTION_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRACK_TRANSACTION_jfieldId == IntPtr.Zero)
					TRACK_TRANSACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRACK_TRANSACTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRACK_TRANSACTION_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRANSACTION_DATALAYER_MAP; the long Java name is kept in full in both the
		/// Register attribute and the lookup string.
		/// </summary>
		[Register ("TRANSACTION_DATALAYER_MAP")]
		public static Com.Google.Analytics.Containertag.Common.Key TransactionDatalayerMap {
			get {
				if (TRANSACTION_DATALAYER_MAP_jfieldId == IntPtr.Zero)
					TRANSACTION_DATALAYER_MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_DATALAYER_MAP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRANSACTION_DATALAYER_MAP_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRANSACTION_DATALAYER_MAP_jfieldId == IntPtr.Zero)
					TRANSACTION_DATALAYER_MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_DATALAYER_MAP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRANSACTION_DATALAYER_MAP_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRANSACTION_ID; the value is a Key constant, not an identifier string.
		/// </summary>
		[Register ("TRANSACTION_ID")]
		public static Com.Google.Analytics.Containertag.Common.Key TransactionId {
			get {
				if (TRANSACTION_ID_jfieldId == IntPtr.Zero)
					TRANSACTION_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRANSACTION_ID_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRANSACTION_ID_jfieldId == IntPtr.Zero)
					TRANSACTION_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRANSACTION_ID_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRANSACTION_ITEM_DATALAYER_MAP, which is a different Java field from
		/// TRANSACTION_DATALAYER_MAP and has its own cache.
		/// </summary>
		[Register ("TRANSACTION_ITEM_DATALAYER_MAP")]
		public static Com.Google.Analytics.Containertag.Common.Key TransactionItemDatalayerMap {
			get {
				if (TRANSACTION_ITEM_DATALAYER_MAP_jfieldId == IntPtr.Zero)
					TRANSACTION_ITEM_DATALAYER_MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_ITEM_DATALAYER_MAP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRANSACTION_ITEM_DATALAYER_MAP_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRANSACTION_ITEM_DATALAYER_MAP_jfieldId == IntPtr.Zero)
					TRANSACTION_ITEM_DATALAYER_MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_ITEM_DATALAYER_MAP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRANSACTION_ITEM_DATALAYER_MAP_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to TRANSACTION_VARIABLE, following the same pattern as the other accessors.
		/// </summary>
		[Register ("TRANSACTION_VARIABLE")]
		public static Com.Google.Analytics.Containertag.Common.Key TransactionVariable {
			get {
				if (TRANSACTION_VARIABLE_jfieldId == IntPtr.Zero)
					TRANSACTION_VARIABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_VARIABLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRANSACTION_VARIABLE_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRANSACTION_VARIABLE_jfieldId == IntPtr.Zero)
					TRANSACTION_VARIABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRANSACTION_VARIABLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRANSACTION_VARIABLE_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// In expressions inside Key, the bare name Type binds to this property before System.Type,
		/// so code in this class that needs System.Type must qualify it.
		/// </summary>
		[Register ("TYPE")]
		public static Com.Google.Analytics.Containertag.Common.Key Type {
			get {
				if (TYPE_jfieldId == IntPtr.Zero)
					TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TYPE_jfieldId);
				// Like every getter here, the field is looked up by the Java name TYPE, not by the
				// C# property name.
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TYPE_jfieldId == IntPtr.Zero)
					TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TYPE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TYPE_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to UNREPEATABLE; the property only exposes the Java constant and applies no rule
		/// of its own.
		/// </summary>
		[Register ("UNREPEATABLE")]
		public static Com.Google.Analytics.Containertag.Common.Key Unrepeatable {
			get {
				if (UNREPEATABLE_jfieldId == IntPtr.Zero)
					UNREPEATABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNREPEATABLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNREPEATABLE_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNREPEATABLE_jfieldId == IntPtr.Zero)
					UNREPEATABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNREPEATABLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNREPEATABLE_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to URL; TargetUrl earlier in this class reads a different Java field.
		/// </summary>
		[Register ("URL")]
		public static Com.Google.Analytics.Containertag.Common.Key Url {
			get {
				if (URL_jfieldId == IntPtr.Zero)
					URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, URL_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (URL_jfieldId == IntPtr.Zero)
					URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URL", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, URL_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to USER_ID, a Key constant that names a key rather than holding any user's
		/// identifier.
		/// </summary>
		[Register ("USER_ID")]
		public static Com.Google.Analytics.Containertag.Common.Key UserId {
			get {
				if (USER_ID_jfieldId == IntPtr.Zero)
					USER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_ID_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (USER_ID_jfieldId == IntPtr.Zero)
					USER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USER_ID_jfieldId, __ret);
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		/// <summary>
		/// Bound to USER_VARIABLE, the last constant in this group, using the same lazy ID cache
		/// and reference handling as the rest.
		/// </summary>
		[Register ("USER_VARIABLE")]
		public static Com.Google.Analytics.Containertag.Common.Key UserVariable {
			get {
				if (USER_VARIABLE_jfieldId == IntPtr.Zero)
					USER_VARIABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_VARIABLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USER_VARIABLE_jfieldId);
				return GetObject<Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (USER_VARIABLE_jfieldId == IntPtr.Zero)
					USER_VARIABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_VARIABLE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USER_VARIABLE_jfieldId, __ret);
				// As in each setter here, the temporary local reference is released only after the
				// Java field holds the new value.
				JNIEnv.DeleteLocalRef (__ret);
			}
		}
	}
}
