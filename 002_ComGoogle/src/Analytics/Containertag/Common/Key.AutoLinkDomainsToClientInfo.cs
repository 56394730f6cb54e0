/*
 * Exposes Java static fields of the Key enum class as static C# properties, each typed as the Key
 * wrapper. All the properties follow one pattern. On first use, a property looks up a JNI field ID
 * against class_ref and caches it in a matching *_jfieldId field, so later reads and writes skip
 * the lookup. A getter reads the static object reference through JNI and hands the local reference
 * to Java.Lang.Object.GetObject, which produces the managed wrapper. A setter turns the managed
 * value into a temporary local JNI handle, stores it into the Java field, then deletes that
 * handle.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Containertag.Common {
	public sealed partial class Key : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='AUTO_LINK_DOMAINS']"
		[Register ("AUTO_LINK_DOMAINS")]
		public static global::Com.Google.Analytics.Containertag.Common.Key AutoLinkDomains {
			// Reads the Java static field on every call rather than keeping a managed copy, so the
			// result reflects whatever the Java side holds at that moment.
			get {
				// IntPtr.Zero marks a field ID that has not been looked up yet. This getter and
				// the setter below share AUTO_LINK_DOMAINS_jfieldId, so whichever runs first does
				// the lookup for both.
				if (AUTO_LINK_DOMAINS_jfieldId == IntPtr.Zero)
					AUTO_LINK_DOMAINS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO_LINK_DOMAINS", "Lcom/google/analytics/containertag/common/Key;");
				// The returned pointer is a JNI local reference to the object currently stored in
				// the Java field.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUTO_LINK_DOMAINS_jfieldId);
				// TransferLocalRef gives ownership of the local reference to GetObject, which is
				// why this getter has no DeleteLocalRef of its own; deleting it here as well would
				// release it twice.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes a Key into the Java static field; the three steps below must stay in this
			// order so the handle still exists while SetStaticField uses it.
			set {
				if (AUTO_LINK_DOMAINS_jfieldId == IntPtr.Zero)
					AUTO_LINK_DOMAINS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO_LINK_DOMAINS", "Lcom/google/analytics/containertag/common/Key;");
				// Creates a local JNI reference that this setter owns, unlike the getter's
				// reference, which is handed over to GetObject.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, AUTO_LINK_DOMAINS_jfieldId, __tmp);
				// Local references are limited per JNI frame, so the temporary handle is released
				// right after the store; the Java field holds its own reference to the object from
				// then on.
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CACHE_BUSTER']"
		[Register ("CACHE_BUSTER")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CacheBuster {
			// Same read pattern as AutoLinkDomains, keyed on the CACHE_BUSTER name and the Key
			// type descriptor.
			get {
				// The name string passed to GetStaticFieldID must match the Java field exactly;
				// renaming the C# property changes nothing here, but changing this string would
				// look up a different field.
				if (CACHE_BUSTER_jfieldId == IntPtr.Zero)
					CACHE_BUSTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CACHE_BUSTER", "Lcom/google/analytics/containertag/common/Key;");
				// class_ref is used for both the ID lookup and this read, so the cached ID is only
				// meaningful together with this same class reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CACHE_BUSTER_jfieldId);
				// The generic argument fixes the managed type of the result to Key, matching the
				// descriptor used in the lookup.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The setter looks up the ID on its own too, so a write that happens before any read
			// still has a valid field ID.
			set {
				if (CACHE_BUSTER_jfieldId == IntPtr.Zero)
					CACHE_BUSTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CACHE_BUSTER", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				// SetStaticField with an IntPtr argument stores an object reference, the form that
				// fits a field whose descriptor starts with L.
				JNIEnv.SetStaticField (class_ref, CACHE_BUSTER_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CACHE_BUSTER_VALUE']"
		[Register ("CACHE_BUSTER_VALUE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CacheBusterValue {
			// CACHE_BUSTER_VALUE is a separate Java field with its own cached ID; it does not
			// share CACHE_BUSTER's ID despite the common prefix.
			get {
				// Mixing up the jfieldId fields of two properties would read or write the wrong
				// Java field without any error, because every field here has the same descriptor.
				if (CACHE_BUSTER_VALUE_jfieldId == IntPtr.Zero)
					CACHE_BUSTER_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CACHE_BUSTER_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				// First call: the ID is Zero, so one lookup and then this read; every later call
				// goes straight to this read. Ten reads therefore cost one lookup and ten field
				// reads.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CACHE_BUSTER_VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Replaces the Java-side value seen by every later reader, managed or Java, because
			// the field is static on the class.
			set {
				if (CACHE_BUSTER_VALUE_jfieldId == IntPtr.Zero)
					CACHE_BUSTER_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CACHE_BUSTER_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CACHE_BUSTER_VALUE_jfieldId, __tmp);
				// Releases only the temporary handle, not the Java object, which stays reachable
				// through the static field.
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_CONTENT_KEY']"
		[Register ("CAMPAIGN_CONTENT_KEY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignContentKey {
			// Each read can return a new managed wrapper instance, so callers should compare Keys
			// by value rather than by reference.
			get {
				if (CAMPAIGN_CONTENT_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_CONTENT_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_CONTENT_KEY", "Lcom/google/analytics/containertag/common/Key;");
				// GetStaticObjectField takes the cached ID, so the lookup above has to complete
				// first in this getter.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_CONTENT_KEY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_CONTENT_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_CONTENT_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_CONTENT_KEY", "Lcom/google/analytics/containertag/common/Key;");
				// The handle created here is independent of the managed object's own handle, which
				// is why deleting it afterwards leaves value usable.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_CONTENT_KEY_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_CONTENT_OVERRIDE']"
		[Register ("CAMPAIGN_CONTENT_OVERRIDE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignContentOverride {
			// Follows the shared pattern; only the field name and the cached ID field differ from
			// the properties above.
			get {
				if (CAMPAIGN_CONTENT_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_CONTENT_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_CONTENT_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_CONTENT_OVERRIDE_jfieldId);
				// Ownership passes to GetObject here, so __ret must not be used after this call.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_CONTENT_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_CONTENT_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_CONTENT_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				// The write path converts the value to a JNI handle before the store, so JNI sees
				// a raw reference rather than a managed object.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_CONTENT_OVERRIDE_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_COOKIE_TIMEOUT']"
		[Register ("CAMPAIGN_COOKIE_TIMEOUT")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignCookieTimeout {
			// The cache check needs no lock. Two threads that race on the first call both look up
			// the same field on the same class and store the same ID.
			get {
				if (CAMPAIGN_COOKIE_TIMEOUT_jfieldId == IntPtr.Zero)
					CAMPAIGN_COOKIE_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_COOKIE_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_COOKIE_TIMEOUT_jfieldId);
				// The result is wrapped as Key whatever object the field holds, relying on the
				// descriptor to guarantee the type.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_COOKIE_TIMEOUT_jfieldId == IntPtr.Zero)
					CAMPAIGN_COOKIE_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_COOKIE_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				// value can be any Key wrapper; the Java field receives the underlying Java
				// object, not the managed instance.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_COOKIE_TIMEOUT_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_MEDIUM_KEY']"
		[Register ("CAMPAIGN_MEDIUM_KEY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignMediumKey {
			// Same cached-ID read as the properties above, for CAMPAIGN_MEDIUM_KEY.
			get {
				if (CAMPAIGN_MEDIUM_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_MEDIUM_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_MEDIUM_KEY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_MEDIUM_KEY_jfieldId);
				// Without TransferLocalRef the wrapper would duplicate the reference and the local
				// one here would stay alive until the JNI frame ends.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_MEDIUM_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_MEDIUM_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_MEDIUM_KEY", "Lcom/google/analytics/containertag/common/Key;");
				// The descriptor passed to the lookup is Key's, so storing a value of another Java
				// type would break the field's declared type.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_MEDIUM_KEY_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_MEDIUM_OVERRIDE']"
		[Register ("CAMPAIGN_MEDIUM_OVERRIDE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignMediumOverride {
			// The Override fields and the Key fields of the same campaign part are distinct Java
			// fields with separate IDs and separate properties.
			get {
				if (CAMPAIGN_MEDIUM_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_MEDIUM_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_MEDIUM_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_MEDIUM_OVERRIDE_jfieldId);
				// The local reference from the read above is consumed by GetObject here.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_MEDIUM_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_MEDIUM_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_MEDIUM_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_MEDIUM_OVERRIDE_jfieldId, __tmp);
				// The handle is deleted whether or not another property already holds the same
				// Java object, because each setter creates its own temporary reference.
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_NAME_KEY']"
		[Register ("CAMPAIGN_NAME_KEY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignNameKey {
			// Reads through class_ref, so this property works only once the class reference is
			// valid.
			get {
				if (CAMPAIGN_NAME_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_NAME_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_NAME_KEY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_NAME_KEY_jfieldId);
				// Returns the wrapper built from the freshly read reference; there is no managed
				// cache of the Key value itself.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_NAME_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_NAME_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_NAME_KEY", "Lcom/google/analytics/containertag/common/Key;");
				// As in the other setters, the temporary handle lives only for the duration of
				// this assignment.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_NAME_KEY_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_NAME_OVERRIDE']"
		[Register ("CAMPAIGN_NAME_OVERRIDE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignNameOverride {
			// CAMPAIGN_NAME_OVERRIDE has its own ID cache, filled by whichever of its getter or
			// setter runs first.
			get {
				if (CAMPAIGN_NAME_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_NAME_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_NAME_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_NAME_OVERRIDE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_NAME_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_NAME_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_NAME_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				// Converts value to a raw handle; the store below copies that reference into the
				// static field.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_NAME_OVERRIDE_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_NO_KEY']"
		[Register ("CAMPAIGN_NO_KEY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignNoKey {
			// Reads CAMPAIGN_NO_KEY using the same lazily resolved ID as its setter.
			get {
				if (CAMPAIGN_NO_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_NO_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_NO_KEY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_NO_KEY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_NO_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_NO_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_NO_KEY", "Lcom/google/analytics/containertag/common/Key;");
				// The setter owns __tmp until DeleteLocalRef; returning early between these lines
				// would leak the local reference.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_NO_KEY_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_SOURCE_KEY']"
		[Register ("CAMPAIGN_SOURCE_KEY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignSourceKey {
			// The ID lookup uses the exact Java field name; a typo there would resolve to nothing
			// rather than to a similar field.
			get {
				if (CAMPAIGN_SOURCE_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_SOURCE_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_SOURCE_KEY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_SOURCE_KEY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_SOURCE_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_SOURCE_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_SOURCE_KEY", "Lcom/google/analytics/containertag/common/Key;");
				// Creates the handle that SetStaticField needs, since JNI accepts raw references
				// rather than managed wrappers.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_SOURCE_KEY_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_SOURCE_OVERRIDE']"
		[Register ("CAMPAIGN_SOURCE_OVERRIDE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignSourceOverride {
			// Shares the pattern; the cached ID field is named after the Java field, not the C#
			// property.
			get {
				if (CAMPAIGN_SOURCE_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_SOURCE_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_SOURCE_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_SOURCE_OVERRIDE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_SOURCE_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_SOURCE_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_SOURCE_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				// The value is turned into a local reference just before the store so that it
				// lives only across this short call sequence.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_SOURCE_OVERRIDE_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_TERM_KEY']"
		[Register ("CAMPAIGN_TERM_KEY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignTermKey {
			// Reading the field again after a setter call returns the newly stored object, since
			// each get goes back to the Java field.
			get {
				if (CAMPAIGN_TERM_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_TERM_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_TERM_KEY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_TERM_KEY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_TERM_KEY_jfieldId == IntPtr.Zero)
					CAMPAIGN_TERM_KEY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_TERM_KEY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_TERM_KEY_jfieldId, __tmp);
				// Deleting the temporary reference right away keeps repeated assignments from
				// building up local references in one JNI frame.
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_TERM_OVERRIDE']"
		[Register ("CAMPAIGN_TERM_OVERRIDE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignTermOverride {
			// Same read path; CAMPAIGN_TERM_OVERRIDE_jfieldId stays Zero until this property is
			// first used.
			get {
				if (CAMPAIGN_TERM_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_TERM_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_TERM_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_TERM_OVERRIDE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_TERM_OVERRIDE_jfieldId == IntPtr.Zero)
					CAMPAIGN_TERM_OVERRIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_TERM_OVERRIDE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_TERM_OVERRIDE_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CAMPAIGN_TRACK']"
		[Register ("CAMPAIGN_TRACK")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CampaignTrack {
			// CAMPAIGN_TRACK follows the Key-typed descriptor like every other field in this
			// class.
			get {
				if (CAMPAIGN_TRACK_jfieldId == IntPtr.Zero)
					CAMPAIGN_TRACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_TRACK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CAMPAIGN_TRACK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CAMPAIGN_TRACK_jfieldId == IntPtr.Zero)
					CAMPAIGN_TRACK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGN_TRACK", "Lcom/google/analytics/containertag/common/Key;");
				// The setter steps are convert, store, release; changing their order would store a
				// deleted handle or leak one.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CAMPAIGN_TRACK_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CATEGORY']"
		[Register ("CATEGORY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Category {
			// CATEGORY is read through the same class_ref and cached-ID scheme as the campaign
			// fields.
			get {
				if (CATEGORY_jfieldId == IntPtr.Zero)
					CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CATEGORY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CATEGORY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CATEGORY_jfieldId == IntPtr.Zero)
					CATEGORY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CATEGORY", "Lcom/google/analytics/containertag/common/Key;");
				// The conversion gives a handle that refers to the same Java object that value
				// wraps.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CATEGORY_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CHECK_VALIDATION']"
		[Register ("CHECK_VALIDATION")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CheckValidation {
			// Reads CHECK_VALIDATION; the lookup result is stored so it is resolved once per
			// process for this field.
			get {
				if (CHECK_VALIDATION_jfieldId == IntPtr.Zero)
					CHECK_VALIDATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHECK_VALIDATION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHECK_VALIDATION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CHECK_VALIDATION_jfieldId == IntPtr.Zero)
					CHECK_VALIDATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHECK_VALIDATION", "Lcom/google/analytics/containertag/common/Key;");
				// Prepares the reference that the store below writes into CHECK_VALIDATION.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CHECK_VALIDATION_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CLEAR_PERSISTENT_DATA_LAYER_PREFIX']"
		[Register ("CLEAR_PERSISTENT_DATA_LAYER_PREFIX")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ClearPersistentDataLayerPrefix {
			// The longest field name in this class still follows the same rule: the lookup string
			// must equal the Java field name character for character.
			get {
				if (CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId == IntPtr.Zero)
					CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLEAR_PERSISTENT_DATA_LAYER_PREFIX", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId == IntPtr.Zero)
					CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLEAR_PERSISTENT_DATA_LAYER_PREFIX", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CLEAR_PERSISTENT_DATA_LAYER_PREFIX_jfieldId, __tmp);
				// Releases the setter's temporary reference once
				// CLEAR_PERSISTENT_DATA_LAYER_PREFIX holds the object.
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CLICK_ID']"
		[Register ("CLICK_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ClickId {
			// Reads CLICK_ID with the shared pattern; its ID cache is independent of every other
			// property.
			get {
				if (CLICK_ID_jfieldId == IntPtr.Zero)
					CLICK_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLICK_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CLICK_ID_jfieldId == IntPtr.Zero)
					CLICK_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK_ID", "Lcom/google/analytics/containertag/common/Key;");
				// Converts the assigned Key for the store; the handle is released two lines below.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CLICK_ID_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='CLIENT_INFO']"
		[Register ("CLIENT_INFO")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ClientInfo {
			// Last of the Key-typed static fields exposed here, read like the others through a
			// cached field ID.
			get {
				if (CLIENT_INFO_jfieldId == IntPtr.Zero)
					CLIENT_INFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLIENT_INFO", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLIENT_INFO_jfieldId);
				// GetObject takes over the local reference read from CLIENT_INFO and returns the
				// Key wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CLIENT_INFO_jfieldId == IntPtr.Zero)
					CLIENT_INFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLIENT_INFO", "Lcom/google/analytics/containertag/common/Key;");
				// Creates the temporary handle for CLIENT_INFO; as in every setter, it is deleted
				// right after SetStaticField.
				IntPtr __tmp = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CLIENT_INFO_jfieldId, __tmp);
				JNIEnv.DeleteLocalRef (__tmp);
			}
		}
	}
}
