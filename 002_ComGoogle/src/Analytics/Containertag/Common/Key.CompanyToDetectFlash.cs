/*
 * Exposes constants of a Java enum class to C# as static properties, each backed by a static
 * object field on the Java side that is reached through JNI. Every property follows the same path:
 * on first use it looks up the field ID through class_ref and caches it. After that, the getter
 * reads the field and wraps the returned local reference as a managed Key, while the setter turns
 * the managed value into a local handle, stores it and releases that handle. The getter and setter
 * of one property share the same cached ID, so whichever runs first pays for the lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Analytics.Containertag.Common
{
	public sealed partial class Key : global::Java.Lang.Enum {

		/// <summary>
		/// The Register attribute ties this property to the Java field named COMPANY, so the
		/// managed name Company and the Java name map to one member even though their spelling
		/// differs.
		/// </summary>
		[Register ("COMPANY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Company {
			get {
				// A zero field ID means the lookup has not run yet. Once it has, the stored ID is
				// reused on every later call. Two threads reaching this check at the same moment
				// may both do the lookup, and each stores the same ID for the same field.
				if (COMPANY_jfieldId == IntPtr.Zero)
					COMPANY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPANY", "Lcom/google/analytics/containertag/common/Key;");
				// The read goes through class_ref, so that class reference must already be valid
				// when any property here is first touched; the field ID alone is not enough to
				// read a static field.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMPANY_jfieldId);
				// TransferLocalRef hands the local reference in __ret over to the wrapper, which
				// takes charge of releasing it, so the getter does not call DeleteLocalRef itself.
				// If the Java field holds null, __ret is zero and the property returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter repeats the lazy lookup because it may run before the getter has ever
				// been called; both write to and read from the same cached ID.
				if (COMPANY_jfieldId == IntPtr.Zero)
					COMPANY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPANY", "Lcom/google/analytics/containertag/common/Key;");
				// ToLocalJniHandle produces a local reference to the Java object behind the
				// managed value; a null value gives a zero handle, which stores Java null in the
				// field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// The write uses the same class_ref and field ID as the getter, so a later read of
				// Company returns whatever was stored here.
				JNIEnv.SetStaticField (class_ref, COMPANY_jfieldId, native_value);
				// The local handle is released right after the store because the Java field now
				// holds its own reference to the object. Without this, each set would leave a
				// local reference alive until the native frame returns, and many sets within one
				// frame could fill the local reference table.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Component follows the same lookup, read and write steps as Company; only the Java field
		/// name COMPONENT and its cached ID differ.
		/// </summary>
		[Register ("COMPONENT")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Component {
			get {
				// The signature passed to GetStaticFieldID names the field's type in JNI form: L,
				// then the slash-separated class path, then a semicolon. The lookup finds the
				// field only if both the name and this declared type match the Java class.
				if (COMPONENT_jfieldId == IntPtr.Zero)
					COMPONENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPONENT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMPONENT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COMPONENT_jfieldId == IntPtr.Zero)
					COMPONENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMPONENT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COMPONENT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// ContentDescription binds to CONTENT_DESCRIPTION: the Java name separates words with
		/// underscores, and the managed name joins the same two words in Pascal case.
		/// </summary>
		[Register ("CONTENT_DESCRIPTION")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ContentDescription {
			get {
				if (CONTENT_DESCRIPTION_jfieldId == IntPtr.Zero)
					CONTENT_DESCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_DESCRIPTION", "Lcom/google/analytics/containertag/common/Key;");
				// Each read fetches the field again from Java rather than keeping a managed copy,
				// so a value written to the Java field by other code shows up on the next read.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_DESCRIPTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONTENT_DESCRIPTION_jfieldId == IntPtr.Zero)
					CONTENT_DESCRIPTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_DESCRIPTION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONTENT_DESCRIPTION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// ContentGroup binds to the Java field CONTENT_GROUP through its own cached ID, separate
		/// from the one used by ContentDescription.
		/// </summary>
		[Register ("CONTENT_GROUP")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ContentGroup {
			get {
				if (CONTENT_GROUP_jfieldId == IntPtr.Zero)
					CONTENT_GROUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_GROUP", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_GROUP_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONTENT_GROUP_jfieldId == IntPtr.Zero)
					CONTENT_GROUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_GROUP", "Lcom/google/analytics/containertag/common/Key;");
				// As in every setter here, the handle made on this line is local and short-lived;
				// only the Java field keeps the object reachable after the next two steps.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONTENT_GROUP_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// ConversionId binds to CONVERSION_ID; its getter and setter share CONVERSION_ID_jfieldId.
		/// </summary>
		[Register ("CONVERSION_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ConversionId {
			get {
				if (CONVERSION_ID_jfieldId == IntPtr.Zero)
					CONVERSION_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONVERSION_ID", "Lcom/google/analytics/containertag/common/Key;");
				// The returned handle is a fresh local reference on each call, so repeated reads
				// create and hand off one reference per read rather than reusing a cached managed
				// object.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONVERSION_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONVERSION_ID_jfieldId == IntPtr.Zero)
					CONVERSION_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONVERSION_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONVERSION_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CookieDomain binds to COOKIE_DOMAIN, the first of several properties whose Java names
		/// start with COOKIE_ and which each keep a separate field ID.
		/// </summary>
		[Register ("COOKIE_DOMAIN")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CookieDomain {
			get {
				if (COOKIE_DOMAIN_jfieldId == IntPtr.Zero)
					COOKIE_DOMAIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_DOMAIN", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COOKIE_DOMAIN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COOKIE_DOMAIN_jfieldId == IntPtr.Zero)
					COOKIE_DOMAIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_DOMAIN", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COOKIE_DOMAIN_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CookieExpiration binds to COOKIE_EXPIRATION; reading it before anything has been written
		/// returns whatever the Java class holds in that field.
		/// </summary>
		[Register ("COOKIE_EXPIRATION")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CookieExpiration {
			get {
				if (COOKIE_EXPIRATION_jfieldId == IntPtr.Zero)
					COOKIE_EXPIRATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_EXPIRATION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COOKIE_EXPIRATION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COOKIE_EXPIRATION_jfieldId == IntPtr.Zero)
					COOKIE_EXPIRATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_EXPIRATION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COOKIE_EXPIRATION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CookieName binds to COOKIE_NAME, with the same lazy lookup on first access from either
		/// accessor.
		/// </summary>
		[Register ("COOKIE_NAME")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CookieName {
			get {
				if (COOKIE_NAME_jfieldId == IntPtr.Zero)
					COOKIE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COOKIE_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COOKIE_NAME_jfieldId == IntPtr.Zero)
					COOKIE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_NAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COOKIE_NAME_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CookiePath binds to COOKIE_PATH. It is distinct from CookiePathCopy just below: the two
		/// use different Java field names and different cached IDs.
		/// </summary>
		[Register ("COOKIE_PATH")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CookiePath {
			get {
				if (COOKIE_PATH_jfieldId == IntPtr.Zero)
					COOKIE_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_PATH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COOKIE_PATH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COOKIE_PATH_jfieldId == IntPtr.Zero)
					COOKIE_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_PATH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COOKIE_PATH_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CookiePathCopy binds to COOKIE_PATH_COPY; the three words of the Java name become
		/// CookiePathCopy in the managed name.
		/// </summary>
		[Register ("COOKIE_PATH_COPY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CookiePathCopy {
			get {
				if (COOKIE_PATH_COPY_jfieldId == IntPtr.Zero)
					COOKIE_PATH_COPY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_PATH_COPY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COOKIE_PATH_COPY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COOKIE_PATH_COPY_jfieldId == IntPtr.Zero)
					COOKIE_PATH_COPY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE_PATH_COPY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// Storing a value here changes only the Java field COOKIE_PATH_COPY; the
				// COOKIE_PATH field read by CookiePath is untouched.
				JNIEnv.SetStaticField (class_ref, COOKIE_PATH_COPY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Country binds to the single-word Java field COUNTRY, so only the case differs between
		/// the two names.
		/// </summary>
		[Register ("COUNTRY")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Country {
			get {
				if (COUNTRY_jfieldId == IntPtr.Zero)
					COUNTRY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COUNTRY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COUNTRY_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COUNTRY_jfieldId == IntPtr.Zero)
					COUNTRY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COUNTRY", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COUNTRY_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CurrencyCode binds to CURRENCY_CODE and keeps its field ID in CURRENCY_CODE_jfieldId.
		/// </summary>
		[Register ("CURRENCY_CODE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CurrencyCode {
			get {
				if (CURRENCY_CODE_jfieldId == IntPtr.Zero)
					CURRENCY_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENCY_CODE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENCY_CODE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CURRENCY_CODE_jfieldId == IntPtr.Zero)
					CURRENCY_CODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENCY_CODE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CURRENCY_CODE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CustomerId binds to CUSTOMER_ID; the managed name keeps the shortened Id spelling used
		/// in the Java name.
		/// </summary>
		[Register ("CUSTOMER_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CustomerId {
			get {
				if (CUSTOMER_ID_jfieldId == IntPtr.Zero)
					CUSTOMER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOMER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUSTOMER_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CUSTOMER_ID_jfieldId == IntPtr.Zero)
					CUSTOMER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOMER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CUSTOMER_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// CustomVars binds to CUSTOM_VARS, again with a separate cached ID and the same ownership
		/// rules for the handles it reads and writes.
		/// </summary>
		[Register ("CUSTOM_VARS")]
		public static global::Com.Google.Analytics.Containertag.Common.Key CustomVars {
			get {
				if (CUSTOM_VARS_jfieldId == IntPtr.Zero)
					CUSTOM_VARS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOM_VARS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUSTOM_VARS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CUSTOM_VARS_jfieldId == IntPtr.Zero)
					CUSTOM_VARS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOM_VARS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CUSTOM_VARS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DataLayerVersion binds to DATA_LAYER_VERSION; the three underscore-separated words
		/// become one Pascal-case name.
		/// </summary>
		[Register ("DATA_LAYER_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DataLayerVersion {
			get {
				if (DATA_LAYER_VERSION_jfieldId == IntPtr.Zero)
					DATA_LAYER_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_LAYER_VERSION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DATA_LAYER_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DATA_LAYER_VERSION_jfieldId == IntPtr.Zero)
					DATA_LAYER_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_LAYER_VERSION", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DATA_LAYER_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DataProviderId binds to DATA_PROVIDER_ID, looked up lazily on first access like the
		/// rest.
		/// </summary>
		[Register ("DATA_PROVIDER_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DataProviderId {
			get {
				if (DATA_PROVIDER_ID_jfieldId == IntPtr.Zero)
					DATA_PROVIDER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_PROVIDER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DATA_PROVIDER_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DATA_PROVIDER_ID_jfieldId == IntPtr.Zero)
					DATA_PROVIDER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_PROVIDER_ID", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DATA_PROVIDER_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Debug binds to the Java field DEBUG. The property is of type Key like all the others,
		/// not a bool.
		/// </summary>
		[Register ("DEBUG")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Debug {
			get {
				if (DEBUG_jfieldId == IntPtr.Zero)
					DEBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEBUG_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEBUG_jfieldId == IntPtr.Zero)
					DEBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEBUG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DecorateForm binds to DECORATE_FORM; it is a separate field from DecorateFormsAutoLink
		/// below, which starts with the same words.
		/// </summary>
		[Register ("DECORATE_FORM")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DecorateForm {
			get {
				if (DECORATE_FORM_jfieldId == IntPtr.Zero)
					DECORATE_FORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DECORATE_FORM", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DECORATE_FORM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DECORATE_FORM_jfieldId == IntPtr.Zero)
					DECORATE_FORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DECORATE_FORM", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DECORATE_FORM_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DecorateFormsAutoLink binds to DECORATE_FORMS_AUTO_LINK: the four Java words DECORATE,
		/// FORMS, AUTO and LINK become DecorateFormsAutoLink.
		/// </summary>
		[Register ("DECORATE_FORMS_AUTO_LINK")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DecorateFormsAutoLink {
			get {
				if (DECORATE_FORMS_AUTO_LINK_jfieldId == IntPtr.Zero)
					DECORATE_FORMS_AUTO_LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DECORATE_FORMS_AUTO_LINK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DECORATE_FORMS_AUTO_LINK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DECORATE_FORMS_AUTO_LINK_jfieldId == IntPtr.Zero)
					DECORATE_FORMS_AUTO_LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DECORATE_FORMS_AUTO_LINK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DECORATE_FORMS_AUTO_LINK_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DecorateLink binds to DECORATE_LINK and uses DECORATE_LINK_jfieldId for both reads and
		/// writes.
		/// </summary>
		[Register ("DECORATE_LINK")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DecorateLink {
			get {
				if (DECORATE_LINK_jfieldId == IntPtr.Zero)
					DECORATE_LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DECORATE_LINK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DECORATE_LINK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DECORATE_LINK_jfieldId == IntPtr.Zero)
					DECORATE_LINK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DECORATE_LINK", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DECORATE_LINK_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DefaultPages binds to DEFAULT_PAGES; DefaultValue below shares the DEFAULT_ prefix but
		/// has its own field and ID.
		/// </summary>
		[Register ("DEFAULT_PAGES")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DefaultPages {
			get {
				if (DEFAULT_PAGES_jfieldId == IntPtr.Zero)
					DEFAULT_PAGES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_PAGES", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_PAGES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEFAULT_PAGES_jfieldId == IntPtr.Zero)
					DEFAULT_PAGES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_PAGES", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEFAULT_PAGES_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DefaultValue binds to DEFAULT_VALUE, with the same null handling: a null Java field
		/// reads as null and a null assignment stores Java null.
		/// </summary>
		[Register ("DEFAULT_VALUE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DefaultValue {
			get {
				if (DEFAULT_VALUE_jfieldId == IntPtr.Zero)
					DEFAULT_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEFAULT_VALUE_jfieldId == IntPtr.Zero)
					DEFAULT_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEFAULT_VALUE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Dependencies binds to the single-word Java field DEPENDENCIES.
		/// </summary>
		[Register ("DEPENDENCIES")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Dependencies {
			get {
				if (DEPENDENCIES_jfieldId == IntPtr.Zero)
					DEPENDENCIES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEPENDENCIES", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEPENDENCIES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEPENDENCIES_jfieldId == IntPtr.Zero)
					DEPENDENCIES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEPENDENCIES", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEPENDENCIES_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// DetectFlash binds to DETECT_FLASH and follows the same steps as every property above:
		/// lazy ID lookup, a fresh read on each get, and a set that releases its local handle after
		/// storing.
		/// </summary>
		[Register ("DETECT_FLASH")]
		public static global::Com.Google.Analytics.Containertag.Common.Key DetectFlash {
			get {
				if (DETECT_FLASH_jfieldId == IntPtr.Zero)
					DETECT_FLASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DETECT_FLASH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DETECT_FLASH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DETECT_FLASH_jfieldId == IntPtr.Zero)
					DETECT_FLASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DETECT_FLASH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DETECT_FLASH_jfieldId, native_value);
				// Dropping this release would leave one live local reference per assignment until
				// control returns to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
