/*
 * Exposes a run of static fields of the Java Key class, from PRIORITY through TAG_ID, as static C#
 * properties of the managed Key wrapper. Every property reads or writes its Java field over JNI,
 * using class_ref as the shared handle to the Java class and a per-field ID that is looked up by
 * name and type descriptor on first use and kept afterwards. Getters hand the local reference they
 * receive to a managed Key wrapper. Setters turn the managed value into a temporary local
 * reference, store it in the field and release it. No managed copy of any value is cached, so each
 * read sees whatever the Java field holds at that moment.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Containertag.Common {
	public partial class Key {
		/// <summary>
		/// The Register attribute ties this property to the Java field name PRIORITY, so the
		/// binding runtime can match the managed member to its Java counterpart.
		/// </summary>
		[Register ("PRIORITY")]
		public static Key Priority {
			get {
				// A zero ID means the field has not been looked up yet. The lookup then runs once,
				// and its result stays in PRIORITY_jfieldId for every later get or set, since a
				// JNI field ID stays valid while the class is loaded.
				if (PRIORITY_jfieldId == IntPtr.Zero) {
					// The descriptor is the JNI form of the field's type: "L", the slash-separated
					// class name, then ";". Both the name and the descriptor have to match the
					// Java declaration, or the lookup fails.
					PRIORITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRIORITY", "Lcom/google/analytics/containertag/common/Key;");
				}
				// Returns a new JNI local reference to the object now stored in the static field,
				// so changes made by Java code since the last read are visible.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRIORITY_jfieldId);
				// TransferLocalRef hands ownership of that local reference to the wrapper lookup,
				// which is why the getter never calls DeleteLocalRef itself.
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter checks and fills the same cached ID as the getter, so whichever of
				// the two runs first does the lookup.
				if (PRIORITY_jfieldId == IntPtr.Zero) {
					PRIORITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRIORITY", "Lcom/google/analytics/containertag/common/Key;");
				}
				// SetStaticField works on JNI handles rather than managed objects, so a local
				// reference to the Java object behind the managed value is created first.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// Once stored, the Java field refers to the object itself and no longer depends on
				// the local handle, which is what lets the next step drop it.
				JNIEnv.SetStaticField (class_ref, PRIORITY_jfieldId, local_value);
				// Releasing the local reference right away keeps the thread's local reference
				// table from growing with each assignment. This matters when a thread sets values
				// many times without returning to Java.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Follows the same pattern as Priority, with its own cached ID, PRODUCT_jfieldId, and the
		/// Java name PRODUCT as the only differences. A change to the access pattern therefore has
		/// to be made in every property alike.
		/// </summary>
		[Register ("PRODUCT")]
		public static Key Product {
			get {
				// Trace: on the first read, PRODUCT_jfieldId is IntPtr.Zero, so the lookup fills
				// it. A second read skips straight to GetStaticObjectField.
				if (PRODUCT_jfieldId == IntPtr.Zero) {
					PRODUCT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// If two threads reach this check while the ID is still zero, both look it up and
				// both store the same ID value, so the overlap costs one extra lookup.
				if (PRODUCT_jfieldId == IntPtr.Zero) {
					PRODUCT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PRODUCT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to PRODUCT_ID, a separate Java field from PRODUCT_IDS below. Each of the two has
		/// its own ID field and its own lookup string.
		/// </summary>
		[Register ("PRODUCT_ID")]
		public static Key ProductId {
			get {
				if (PRODUCT_ID_jfieldId == IntPtr.Zero) {
					PRODUCT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_ID", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_ID_jfieldId);
				// When the Java field holds null, the JNI call yields IntPtr.Zero and the wrapper
				// lookup gives back null instead of a Key, so callers should expect a null result.
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PRODUCT_ID_jfieldId == IntPtr.Zero) {
					PRODUCT_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_ID", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PRODUCT_ID_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// The lookup string here differs from ProductId's by one letter. Both fields carry the
		/// same Key descriptor, so swapping the two names would bind the property to the other Java
		/// field without any error.
		/// </summary>
		[Register ("PRODUCT_IDS")]
		public static Key ProductIds {
			get {
				if (PRODUCT_IDS_jfieldId == IntPtr.Zero) {
					PRODUCT_IDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_IDS", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PRODUCT_IDS_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PRODUCT_IDS_jfieldId == IntPtr.Zero) {
					PRODUCT_IDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PRODUCT_IDS", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PRODUCT_IDS_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Assigning through this setter replaces the Java static itself. The new Key is therefore
		/// seen by all Java code reading PUSH_AFTER_EVALUATE, not only by callers of this wrapper.
		/// </summary>
		[Register ("PUSH_AFTER_EVALUATE")]
		public static Key PushAfterEvaluate {
			get {
				if (PUSH_AFTER_EVALUATE_jfieldId == IntPtr.Zero) {
					PUSH_AFTER_EVALUATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUSH_AFTER_EVALUATE", "Lcom/google/analytics/containertag/common/Key;");
				}
				// The field ID only names the field; the class handle is still passed because a
				// static field is read from the class, not from an instance.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PUSH_AFTER_EVALUATE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PUSH_AFTER_EVALUATE_jfieldId == IntPtr.Zero) {
					PUSH_AFTER_EVALUATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUSH_AFTER_EVALUATE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PUSH_AFTER_EVALUATE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to the Java field QUANTITY. Like every property here, it yields a Key object, not
		/// a count.
		/// </summary>
		[Register ("QUANTITY")]
		public static Key Quantity {
			get {
				if (QUANTITY_jfieldId == IntPtr.Zero) {
					QUANTITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QUANTITY", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, QUANTITY_jfieldId);
				// Each read builds its result from a fresh JNI call. A caller that needs the value
				// repeatedly can keep the returned Key rather than crossing JNI on every access.
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (QUANTITY_jfieldId == IntPtr.Zero) {
					QUANTITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QUANTITY", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				// JNI requires the field ID to come from the class the store is made on, which
				// holds here because both the lookup and the store use class_ref.
				JNIEnv.SetStaticField (class_ref, QUANTITY_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to QUERY_KEY. Its QUERY_KEY_jfieldId stays IntPtr.Zero until this getter or setter
		/// is first used.
		/// </summary>
		[Register ("QUERY_KEY")]
		public static Key QueryKey {
			get {
				if (QUERY_KEY_jfieldId == IntPtr.Zero) {
					QUERY_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QUERY_KEY", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, QUERY_KEY_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (QUERY_KEY_jfieldId == IntPtr.Zero) {
					QUERY_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QUERY_KEY", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, QUERY_KEY_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// REFERRER and REFERRER_OVERRIDE below share a prefix, but JNI looks fields up by exact
		/// name, so each property needs its full string.
		/// </summary>
		[Register ("REFERRER")]
		public static Key Referrer {
			get {
				if (REFERRER_jfieldId == IntPtr.Zero) {
					REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFERRER", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REFERRER_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (REFERRER_jfieldId == IntPtr.Zero) {
					REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFERRER", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, REFERRER_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Reads and writes REFERRER_OVERRIDE independently of Referrer. Setting one property never
		/// changes the other field.
		/// </summary>
		[Register ("REFERRER_OVERRIDE")]
		public static Key ReferrerOverride {
			get {
				if (REFERRER_OVERRIDE_jfieldId == IntPtr.Zero) {
					REFERRER_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFERRER_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REFERRER_OVERRIDE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (REFERRER_OVERRIDE_jfieldId == IntPtr.Zero) {
					REFERRER_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFERRER_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, REFERRER_OVERRIDE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Yields the Key object stored under the Java name REVENUE, not a revenue amount.
		/// </summary>
		[Register ("REVENUE")]
		public static Key Revenue {
			get {
				if (REVENUE_jfieldId == IntPtr.Zero) {
					REVENUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REVENUE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REVENUE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (REVENUE_jfieldId == IntPtr.Zero) {
					REVENUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REVENUE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, REVENUE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// SAMPLE_RATE and SITE_SPEED_SAMPLE_RATE below are separate Java fields, each with its own
		/// cached ID.
		/// </summary>
		[Register ("SAMPLE_RATE")]
		public static Key SampleRate {
			get {
				if (SAMPLE_RATE_jfieldId == IntPtr.Zero) {
					SAMPLE_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SAMPLE_RATE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SAMPLE_RATE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SAMPLE_RATE_jfieldId == IntPtr.Zero) {
					SAMPLE_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SAMPLE_RATE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SAMPLE_RATE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// The value is a Key, not a boolean. Any on or off meaning belongs to the code that
		/// consumes the Key.
		/// </summary>
		[Register ("SEND_HITS_TO_GOOGLE")]
		public static Key SendHitsToGoogle {
			get {
				if (SEND_HITS_TO_GOOGLE_jfieldId == IntPtr.Zero) {
					SEND_HITS_TO_GOOGLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEND_HITS_TO_GOOGLE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SEND_HITS_TO_GOOGLE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SEND_HITS_TO_GOOGLE_jfieldId == IntPtr.Zero) {
					SEND_HITS_TO_GOOGLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SEND_HITS_TO_GOOGLE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SEND_HITS_TO_GOOGLE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to SERVER_SIDE. The getter and setter together touch only this one Java field and
		/// its cached ID.
		/// </summary>
		[Register ("SERVER_SIDE")]
		public static Key ServerSide {
			get {
				if (SERVER_SIDE_jfieldId == IntPtr.Zero) {
					SERVER_SIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVER_SIDE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SERVER_SIDE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SERVER_SIDE_jfieldId == IntPtr.Zero) {
					SERVER_SIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERVER_SIDE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SERVER_SIDE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to SESSION_CONTROL, which is separate from SESSION_COOKIE_TIMEOUT below.
		/// </summary>
		[Register ("SESSION_CONTROL")]
		public static Key SessionControl {
			get {
				if (SESSION_CONTROL_jfieldId == IntPtr.Zero) {
					SESSION_CONTROL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_CONTROL", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SESSION_CONTROL_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SESSION_CONTROL_jfieldId == IntPtr.Zero) {
					SESSION_CONTROL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_CONTROL", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SESSION_CONTROL_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Typed as Key like the rest, so it returns the Key named SESSION_COOKIE_TIMEOUT and not a
		/// duration.
		/// </summary>
		[Register ("SESSION_COOKIE_TIMEOUT")]
		public static Key SessionCookieTimeout {
			get {
				if (SESSION_COOKIE_TIMEOUT_jfieldId == IntPtr.Zero) {
					SESSION_COOKIE_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_COOKIE_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SESSION_COOKIE_TIMEOUT_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SESSION_COOKIE_TIMEOUT_jfieldId == IntPtr.Zero) {
					SESSION_COOKIE_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SESSION_COOKIE_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SESSION_COOKIE_TIMEOUT_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Sits next to SampleRate in name only. SITE_SPEED_SAMPLE_RATE_jfieldId caches a different
		/// field ID.
		/// </summary>
		[Register ("SITE_SPEED_SAMPLE_RATE")]
		public static Key SiteSpeedSampleRate {
			get {
				if (SITE_SPEED_SAMPLE_RATE_jfieldId == IntPtr.Zero) {
					SITE_SPEED_SAMPLE_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SITE_SPEED_SAMPLE_RATE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SITE_SPEED_SAMPLE_RATE_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SITE_SPEED_SAMPLE_RATE_jfieldId == IntPtr.Zero) {
					SITE_SPEED_SAMPLE_RATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SITE_SPEED_SAMPLE_RATE", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SITE_SPEED_SAMPLE_RATE_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// First of four SOCIAL_ fields. Each one is resolved and cached on its own, so reading one
		/// does no lookup for the others.
		/// </summary>
		[Register ("SOCIAL_ACTION")]
		public static Key SocialAction {
			get {
				if (SOCIAL_ACTION_jfieldId == IntPtr.Zero) {
					SOCIAL_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_ACTION", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SOCIAL_ACTION_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SOCIAL_ACTION_jfieldId == IntPtr.Zero) {
					SOCIAL_ACTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_ACTION", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SOCIAL_ACTION_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to SOCIAL_ACTION_TARGET. A wrong name in this string would make the first access
		/// fail, not just return null.
		/// </summary>
		[Register ("SOCIAL_ACTION_TARGET")]
		public static Key SocialActionTarget {
			get {
				if (SOCIAL_ACTION_TARGET_jfieldId == IntPtr.Zero) {
					SOCIAL_ACTION_TARGET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_ACTION_TARGET", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SOCIAL_ACTION_TARGET_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SOCIAL_ACTION_TARGET_jfieldId == IntPtr.Zero) {
					SOCIAL_ACTION_TARGET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_ACTION_TARGET", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SOCIAL_ACTION_TARGET_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to SOCIAL_NETWORK, with the same lazy lookup and reference handling as the other
		/// properties.
		/// </summary>
		[Register ("SOCIAL_NETWORK")]
		public static Key SocialNetwork {
			get {
				if (SOCIAL_NETWORK_jfieldId == IntPtr.Zero) {
					SOCIAL_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_NETWORK", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SOCIAL_NETWORK_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SOCIAL_NETWORK_jfieldId == IntPtr.Zero) {
					SOCIAL_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_NETWORK", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SOCIAL_NETWORK_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to SOCIAL_USE_DATA_LAYER, and again a Key rather than a flag.
		/// </summary>
		[Register ("SOCIAL_USE_DATA_LAYER")]
		public static Key SocialUseDataLayer {
			get {
				if (SOCIAL_USE_DATA_LAYER_jfieldId == IntPtr.Zero) {
					SOCIAL_USE_DATA_LAYER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_USE_DATA_LAYER", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SOCIAL_USE_DATA_LAYER_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SOCIAL_USE_DATA_LAYER_jfieldId == IntPtr.Zero) {
					SOCIAL_USE_DATA_LAYER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SOCIAL_USE_DATA_LAYER", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SOCIAL_USE_DATA_LAYER_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Each ID field is named after its Java field plus _jfieldId. That naming is what ties
		/// this long-named accessor to STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId.
		/// </summary>
		[Register ("STANDARD_INDUSTRIAL_CLASSIFICATION")]
		public static Key StandardIndustrialClassification {
			get {
				if (STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId == IntPtr.Zero) {
					STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STANDARD_INDUSTRIAL_CLASSIFICATION", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId == IntPtr.Zero) {
					STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STANDARD_INDUSTRIAL_CLASSIFICATION", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, STANDARD_INDUSTRIAL_CLASSIFICATION_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Bound to STRIP_WWW, following the same pattern of lazy lookup, owned local reference on
		/// read and released local reference on write.
		/// </summary>
		[Register ("STRIP_WWW")]
		public static Key StripWww {
			get {
				if (STRIP_WWW_jfieldId == IntPtr.Zero) {
					STRIP_WWW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STRIP_WWW", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STRIP_WWW_jfieldId);
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (STRIP_WWW_jfieldId == IntPtr.Zero) {
					STRIP_WWW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STRIP_WWW", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, STRIP_WWW_jfieldId, local_value);
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

		/// <summary>
		/// Last field in this run. A new field added in this style needs its own *_jfieldId member
		/// declared in Key, alongside the IDs used above.
		/// </summary>
		[Register ("TAG_ID")]
		public static Key TagId {
			get {
				if (TAG_ID_jfieldId == IntPtr.Zero) {
					TAG_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG_ID", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TAG_ID_jfieldId);
				// The returned wrapper is built on the local reference from the line above, so no
				// further cleanup is needed after the getter returns.
				return Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TAG_ID_jfieldId == IntPtr.Zero) {
					TAG_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAG_ID", "Lcom/google/analytics/containertag/common/Key;");
				}
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TAG_ID_jfieldId, local_value);
				// Both the ID and the new value must be valid at this point: the ID comes from the
				// lookup above and the handle from ToLocalJniHandle.
				JNIEnv.DeleteLocalRef (local_value);
			}
		}

	}
}
