/*
 * Exposes the constants of a Java enum class, from USE_DATA_LAYER to WIDGET_IDS, together with its
 * valueOf and values methods, to C# through JNI. Every accessor first resolves the Java class
 * through class_ref, then looks up its own field or method id and keeps it in a static field, so
 * each lookup runs once per process. Getters read the Java static field and turn the returned
 * reference into a Key with GetObject. Setters and ValueOf pass a temporary local reference to
 * Java and release it once the call returns. The class handle and the cached ids are the only
 * state shared between calls.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Containertag.Common {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']"
	public sealed partial class Key : global::Java.Lang.Enum {

		/// <summary>
		/// The class reference every accessor of Key looks its field and method ids up in. FindClass
		/// fills java_class_handle on first use and reuses it afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The name uses slashes, as JNI class names do, rather than the dots of the Java
				// package name.
				return JNIEnv.FindClass ("com/google/analytics/containertag/common/Key", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds. Both resolve to Key itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			// Kept in step with ThresholdClass: the managed type here must match the Java class
			// returned there.
			get { return typeof (Key); }
		}

		/// <summary>
		/// Wraps an existing Java constant; GetObject calls this the first time it meets a constant, and
		/// hands back the same wrapper after that.
		/// </summary>
		internal Key (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='USE_DATA_LAYER']"
		[Register ("USE_DATA_LAYER")]
		public static global::Com.Google.Analytics.Containertag.Common.Key UseDataLayer {
			// The id is fetched only while the cached field is still zero, so later reads skip
			// GetStaticFieldID. The signature names Key itself because each constant has the type
			// of its own enum.
			get {
				if (USE_DATA_LAYER_jfieldId == IntPtr.Zero)
					USE_DATA_LAYER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_DATA_LAYER", "Lcom/google/analytics/containertag/common/Key;");
				// GetStaticObjectField returns a local reference, which is valid only in the
				// current JNI frame.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USE_DATA_LAYER_jfieldId);
				// TransferLocalRef gives that reference to GetObject, which releases it after
				// wrapping, so the getter leaves no local reference behind.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Shares the id cache with the getter, so whichever of the two runs first pays for the
			// lookup.
			set {
				if (USE_DATA_LAYER_jfieldId == IntPtr.Zero)
					USE_DATA_LAYER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_DATA_LAYER", "Lcom/google/analytics/containertag/common/Key;");
				// Makes a fresh local reference to the Java object behind value, for use in this
				// one call only.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USE_DATA_LAYER_jfieldId, native_value);
				// Released only after SetStaticField, because the Java static field now keeps the
				// object reachable by itself. Deleting the reference earlier would hand Java a
				// dead handle.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='USE_HASH']"
		[Register ("USE_HASH")]
		public static global::Com.Google.Analytics.Containertag.Common.Key UseHash {
			// On the first read, USE_HASH_jfieldId is zero, so the id is fetched and stored. A
			// second read finds it nonzero and goes straight to GetStaticObjectField.
			get {
				if (USE_HASH_jfieldId == IntPtr.Zero)
					USE_HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_HASH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USE_HASH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Same steps as the UseDataLayer setter, keyed on the Java field name USE_HASH.
			set {
				if (USE_HASH_jfieldId == IntPtr.Zero)
					USE_HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_HASH", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USE_HASH_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='USE_IFRAME']"
		[Register ("USE_IFRAME")]
		public static global::Com.Google.Analytics.Containertag.Common.Key UseIframe {
			// Each constant has its own cache field. Reading UseIframe does not fill the id for
			// any other constant, and the reverse holds too.
			get {
				if (USE_IFRAME_jfieldId == IntPtr.Zero)
					USE_IFRAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_IFRAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USE_IFRAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes through the same cached id the getter uses for USE_IFRAME.
			set {
				if (USE_IFRAME_jfieldId == IntPtr.Zero)
					USE_IFRAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_IFRAME", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USE_IFRAME_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='USE_IMAGE_TAG']"
		[Register ("USE_IMAGE_TAG")]
		public static global::Com.Google.Analytics.Containertag.Common.Key UseImageTag {
			// The Java name, USE_IMAGE_TAG, and the signature must match the Java class exactly.
			// The lookup is done by name and type, not by position.
			get {
				if (USE_IMAGE_TAG_jfieldId == IntPtr.Zero)
					USE_IMAGE_TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_IMAGE_TAG", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USE_IMAGE_TAG_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Takes a local handle, writes it, and then frees it, in that order.
			set {
				if (USE_IMAGE_TAG_jfieldId == IntPtr.Zero)
					USE_IMAGE_TAG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_IMAGE_TAG", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USE_IMAGE_TAG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='USE_POSTSCRIBE']"
		[Register ("USE_POSTSCRIBE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key UsePostscribe {
			// Follows the same read path: look up the class, look up the id once, read the field,
			// wrap the result.
			get {
				if (USE_POSTSCRIBE_jfieldId == IntPtr.Zero)
					USE_POSTSCRIBE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_POSTSCRIBE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, USE_POSTSCRIBE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes to USE_POSTSCRIBE; the temporary handle lives only for the SetStaticField
			// call.
			set {
				if (USE_POSTSCRIBE_jfieldId == IntPtr.Zero)
					USE_POSTSCRIBE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USE_POSTSCRIBE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, USE_POSTSCRIBE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='VALUE']"
		[Register ("VALUE")]
		public static global::Com.Google.Analytics.Containertag.Common.Key Value {
			// Reads the constant named VALUE. The C# name Value is its mapped form, just as
			// WaitForTagsTimeout maps to WAIT_FOR_TAGS_TIMEOUT.
			get {
				if (VALUE_jfieldId == IntPtr.Zero)
					VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Here the setter's parameter, value, is the Key being stored, not the Java constant
			// named VALUE.
			set {
				if (VALUE_jfieldId == IntPtr.Zero)
					VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VALUE", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, VALUE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='VALUE_IN_DOLLARS']"
		[Register ("VALUE_IN_DOLLARS")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ValueInDollars {
			// Reads VALUE_IN_DOLLARS, which has its own id cache separate from VALUE's.
			get {
				if (VALUE_IN_DOLLARS_jfieldId == IntPtr.Zero)
					VALUE_IN_DOLLARS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VALUE_IN_DOLLARS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VALUE_IN_DOLLARS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes VALUE_IN_DOLLARS and then releases the local handle.
			set {
				if (VALUE_IN_DOLLARS_jfieldId == IntPtr.Zero)
					VALUE_IN_DOLLARS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VALUE_IN_DOLLARS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, VALUE_IN_DOLLARS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='VISITOR_COOKIE_TIMEOUT']"
		[Register ("VISITOR_COOKIE_TIMEOUT")]
		public static global::Com.Google.Analytics.Containertag.Common.Key VisitorCookieTimeout {
			// Same lazy path, keyed on VISITOR_COOKIE_TIMEOUT_jfieldId.
			get {
				if (VISITOR_COOKIE_TIMEOUT_jfieldId == IntPtr.Zero)
					VISITOR_COOKIE_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISITOR_COOKIE_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VISITOR_COOKIE_TIMEOUT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Write path for VISITOR_COOKIE_TIMEOUT, releasing the local handle after the Java
			// call.
			set {
				if (VISITOR_COOKIE_TIMEOUT_jfieldId == IntPtr.Zero)
					VISITOR_COOKIE_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISITOR_COOKIE_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, VISITOR_COOKIE_TIMEOUT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='WAIT_FOR_TAGS']"
		[Register ("WAIT_FOR_TAGS")]
		public static global::Com.Google.Analytics.Containertag.Common.Key WaitForTags {
			// Reads WAIT_FOR_TAGS; the id is fetched once, on the first access through either the
			// getter or the setter.
			get {
				if (WAIT_FOR_TAGS_jfieldId == IntPtr.Zero)
					WAIT_FOR_TAGS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAIT_FOR_TAGS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WAIT_FOR_TAGS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Stores into WAIT_FOR_TAGS, then frees the temporary reference.
			set {
				if (WAIT_FOR_TAGS_jfieldId == IntPtr.Zero)
					WAIT_FOR_TAGS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAIT_FOR_TAGS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, WAIT_FOR_TAGS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='WAIT_FOR_TAGS_TIMEOUT']"
		[Register ("WAIT_FOR_TAGS_TIMEOUT")]
		public static global::Com.Google.Analytics.Containertag.Common.Key WaitForTagsTimeout {
			// Reads WAIT_FOR_TAGS_TIMEOUT. Its name only begins like WAIT_FOR_TAGS, and it is a
			// separate field with its own cached id.
			get {
				if (WAIT_FOR_TAGS_TIMEOUT_jfieldId == IntPtr.Zero)
					WAIT_FOR_TAGS_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAIT_FOR_TAGS_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WAIT_FOR_TAGS_TIMEOUT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Write path for WAIT_FOR_TAGS_TIMEOUT, with the same release after SetStaticField.
			set {
				if (WAIT_FOR_TAGS_TIMEOUT_jfieldId == IntPtr.Zero)
					WAIT_FOR_TAGS_TIMEOUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WAIT_FOR_TAGS_TIMEOUT", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, WAIT_FOR_TAGS_TIMEOUT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/field[@name='WIDGET_IDS']"
		[Register ("WIDGET_IDS")]
		public static global::Com.Google.Analytics.Containertag.Common.Key WidgetIds {
			// Reads WIDGET_IDS, the last constant accessed here, through the same lazy lookup.
			get {
				if (WIDGET_IDS_jfieldId == IntPtr.Zero)
					WIDGET_IDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WIDGET_IDS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, WIDGET_IDS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes WIDGET_IDS and releases the local handle once the call returns.
			set {
				if (WIDGET_IDS_jfieldId == IntPtr.Zero)
					WIDGET_IDS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WIDGET_IDS", "Lcom/google/analytics/containertag/common/Key;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, WIDGET_IDS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/google/analytics/containertag/common/Key;", "")]
		public static global::Com.Google.Analytics.Containertag.Common.Key ValueOf (string p0)
		{
			// Looks up the static method by both name and signature, once. The signature takes a
			// java.lang.String and returns Key.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/google/analytics/containertag/common/Key;");
			// Copies the C# string into a new Java string held as a local reference. It has to
			// stay valid through the call below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The argument goes in as a JValue, and the returned local reference is wrapped as in
			// the getters. Java's valueOf matches exact constant names only: "WIDGET_IDS" gives
			// WidgetIds, but "WidgetIds" matches no constant and makes Java throw.
			global::Com.Google.Analytics.Containertag.Common.Key __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.Key> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Freed after the call, because Java has finished with the string once valueOf
			// returns.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.containertag.common']/class[@name='Key']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/google/analytics/containertag/common/Key;", "")]
		public static global::Com.Google.Analytics.Containertag.Common.Key[] Values ()
		{
			// Looks up values, which takes no arguments and returns an array of Key, once per
			// process.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/analytics/containertag/common/Key;");
			// GetArray copies the Java array into a managed Key[] and wraps each element, and
			// TransferLocalRef releases the array's local reference. Java's values returns a new
			// array on every call, so changing the result leaves the enum as it was.
			return (global::Com.Google.Analytics.Containertag.Common.Key[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.Analytics.Containertag.Common.Key));
		}
	}
}
