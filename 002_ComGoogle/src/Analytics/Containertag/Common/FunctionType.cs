/*
 * Wraps the Java enum com.google.analytics.containertag.common.FunctionType for C# code as a
 * sealed Java.Lang.Enum peer. It has one static property per Java enum constant, plus static
 * ValueOf and Values methods that call the matching Java methods. Each constant property reads or
 * writes a static field of the Java class through JNI. It resolves and caches a field ID on first
 * use, fetches the object reference, and passes it to Java.Lang.Object.GetObject to get a managed
 * wrapper. All members go through the shared class_ref handle, which JNIEnv.FindClass resolves
 * lazily and keeps in java_class_handle. Apart from that handle and the per-member field and
 * method IDs, the C# side stores no state; every value comes from the Java side on each call.
 */
using System;
using Android.Runtime;

namespace Com.Google.Analytics.Containertag.Common
{
	/// <summary>
	/// Binds this C# type to the Java class with that JNI name. DoNotGenerateAcw tells the
	/// Xamarin.Android build not to emit an Android callable wrapper, because the Java class
	/// already exists and this type only wraps its instances. The class is sealed and has no public
	/// constructor, so its instances are wrappers around Java enum objects obtained through the
	/// members below.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/analytics/containertag/common/FunctionType", DoNotGenerateAcw=true)]
	public sealed class FunctionType : global::Java.Lang.Enum
	{
		/// <summary>
		/// Cached JNI field ID for the Java static field behind the property below; IntPtr.Zero
		/// means it has not been looked up yet. The getter and setter share this one slot, so
		/// whichever runs first performs the lookup and the other reuses the result.
		/// </summary>
		static IntPtr ADROLL_SMART_PIXEL_jfieldId;

		/// <summary>
		/// Records the Java field name so the binding tools can match this property to the Java
		/// constant. The same name string is passed to GetStaticFieldID in both accessors, and all
		/// three must stay in step if the Java side renames it.
		/// </summary>
		[global::Android.Runtime.Register ("ADROLL_SMART_PIXEL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AdrollSmartPixel {
			get {
				// Runs only on first access. It looks the field up by name and by JNI type
				// descriptor; the descriptor form "L<slash-separated class path>;" says the field
				// holds a reference to this same enum class.
				if (ADROLL_SMART_PIXEL_jfieldId == IntPtr.Zero)
					ADROLL_SMART_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADROLL_SMART_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// GetStaticObjectField returns a new JNI local reference to the Java object stored
				// in the field. It reads through the class handle because a static field needs no
				// instance.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADROLL_SMART_PIXEL_jfieldId);
				// TransferLocalRef hands ownership of that local reference to GetObject, which
				// releases it after binding the managed peer. That is why the getter has no
				// DeleteLocalRef of its own.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter repeats the lazy lookup because it may run before the getter has ever
				// been called.
				if (ADROLL_SMART_PIXEL_jfieldId == IntPtr.Zero)
					ADROLL_SMART_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADROLL_SMART_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Turns the managed wrapper into a new local reference that the raw JNI call can
				// take.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// Writes the reference into the Java static field; from here on the Java field
				// refers to the object by itself.
				JNIEnv.SetStaticField (class_ref, ADROLL_SMART_PIXEL_jfieldId, native_value);
				// The local reference made above is not needed once the field is set. Deleting it
				// keeps the thread's local reference table from filling when the setter runs
				// repeatedly without returning to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Uses the same lazy-cache pattern, with one static per Java constant. No lock guards it,
		/// so two threads reading for the first time may both call GetStaticFieldID; each then
		/// stores an ID for the same field.
		/// </summary>
		static IntPtr ADVERTISER_ID_jfieldId;

		[global::Android.Runtime.Register ("ADVERTISER_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AdvertiserId {
			get {
				if (ADVERTISER_ID_jfieldId == IntPtr.Zero)
					ADVERTISER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADVERTISER_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Every read crosses JNI, and the managed side keeps no copy of the constant, so
				// the result reflects whatever the Java field holds at that moment.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADVERTISER_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ADVERTISER_ID_jfieldId == IntPtr.Zero)
					ADVERTISER_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADVERTISER_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				// If value is null, the handle produced above is IntPtr.Zero, so a Java null is
				// stored in the field.
				JNIEnv.SetStaticField (class_ref, ADVERTISER_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache for the next property. JNI field IDs stay valid while the Java class
		/// remains loaded, which is why one lookup can serve every later access.
		/// </summary>
		static IntPtr ADVERTISING_TRACKING_ENABLED_jfieldId;

		[global::Android.Runtime.Register ("ADVERTISING_TRACKING_ENABLED")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AdvertisingTrackingEnabled {
			get {
				if (ADVERTISING_TRACKING_ENABLED_jfieldId == IntPtr.Zero)
					ADVERTISING_TRACKING_ENABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADVERTISING_TRACKING_ENABLED", "Lcom/google/analytics/containertag/common/FunctionType;");
				// When the Java field holds null, GetStaticObjectField returns IntPtr.Zero and
				// GetObject yields a C# null instead of a wrapper.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADVERTISING_TRACKING_ENABLED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ADVERTISING_TRACKING_ENABLED_jfieldId == IntPtr.Zero)
					ADVERTISING_TRACKING_ENABLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADVERTISING_TRACKING_ENABLED", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ADVERTISING_TRACKING_ENABLED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// If the Java class has no field with this name and descriptor, GetStaticFieldID throws
		/// before the assignment completes. The cache then stays IntPtr.Zero, and the next access
		/// tries the lookup again.
		/// </summary>
		static IntPtr ADWORDS_CLICK_REFERRER_jfieldId;

		[global::Android.Runtime.Register ("ADWORDS_CLICK_REFERRER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AdwordsClickReferrer {
			get {
				if (ADWORDS_CLICK_REFERRER_jfieldId == IntPtr.Zero)
					ADWORDS_CLICK_REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADWORDS_CLICK_REFERRER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADWORDS_CLICK_REFERRER_jfieldId);
				// GetObject reuses a managed peer already registered for the same Java object when
				// there is one. Otherwise it creates one through the internal constructor taking
				// an IntPtr and a JniHandleOwnership near the end of the class.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ADWORDS_CLICK_REFERRER_jfieldId == IntPtr.Zero)
					ADWORDS_CLICK_REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADWORDS_CLICK_REFERRER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ADWORDS_CLICK_REFERRER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Each cache is named after its Java constant with a _jfieldId suffix, which ties it to
		/// exactly one Java field.
		/// </summary>
		static IntPtr ADWORDS_CONVERSION_jfieldId;

		[global::Android.Runtime.Register ("ADWORDS_CONVERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AdwordsConversion {
			get {
				if (ADWORDS_CONVERSION_jfieldId == IntPtr.Zero)
					ADWORDS_CONVERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADWORDS_CONVERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ADWORDS_CONVERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ADWORDS_CONVERSION_jfieldId == IntPtr.Zero)
					ADWORDS_CONVERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ADWORDS_CONVERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Order matters here. The local reference must stay alive through SetStaticField
				// and is deleted only afterwards; deleting it first would hand JNI a dead
				// reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ADWORDS_CONVERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Static IntPtr fields start at zero, and that zero is the not-yet-resolved marker both
		/// accessors test.
		/// </summary>
		static IntPtr AJAX_SUBMIT_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("AJAX_SUBMIT_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AjaxSubmitListener {
			get {
				if (AJAX_SUBMIT_LISTENER_jfieldId == IntPtr.Zero)
					AJAX_SUBMIT_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AJAX_SUBMIT_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// class_ref is evaluated here and in the lookup above. After the first FindClass
				// it is served from java_class_handle, so evaluating it again costs no class
				// search.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AJAX_SUBMIT_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AJAX_SUBMIT_LISTENER_jfieldId == IntPtr.Zero)
					AJAX_SUBMIT_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AJAX_SUBMIT_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, AJAX_SUBMIT_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// For example, the first AppId read finds APP_ID_jfieldId equal to IntPtr.Zero, resolves
		/// the field and stores the ID. A second read, or the first write, sees a non-zero value
		/// and goes straight to the field access.
		/// </summary>
		static IntPtr APP_ID_jfieldId;

		[global::Android.Runtime.Register ("APP_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AppId {
			get {
				if (APP_ID_jfieldId == IntPtr.Zero)
					APP_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (APP_ID_jfieldId == IntPtr.Zero)
					APP_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				// ToLocalJniHandle makes a separate local reference rather than handing out the
				// wrapper's own handle, so deleting it below leaves the handle that value keeps
				// untouched.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, APP_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Everything is resolved lazily, so loading this C# type does no JNI work; the Java class
		/// and this field are looked up only when a member is first used.
		/// </summary>
		static IntPtr APP_NAME_jfieldId;

		[global::Android.Runtime.Register ("APP_NAME")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AppName {
			get {
				if (APP_NAME_jfieldId == IntPtr.Zero)
					APP_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_NAME", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Only the class reference and the field ID are needed to read a static field.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (APP_NAME_jfieldId == IntPtr.Zero)
					APP_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_NAME", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, APP_NAME_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// This ID is an opaque JNI value, meaningful only to the JVM and only for this field of
		/// this class.
		/// </summary>
		static IntPtr APP_VERSION_jfieldId;

		[global::Android.Runtime.Register ("APP_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType AppVersion {
			get {
				if (APP_VERSION_jfieldId == IntPtr.Zero)
					APP_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_VERSION_jfieldId);
				// The result is typed as FunctionType because GetObject is called with that type
				// argument, matching the field type in the descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (APP_VERSION_jfieldId == IntPtr.Zero)
					APP_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, APP_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// As with the other constants, the getter and setter each do their own lookup rather than
		/// sharing a helper. A renamed Java constant therefore has to be changed in the Register
		/// attribute and in both lookup strings.
		/// </summary>
		static IntPtr ARBITRARY_HTML_jfieldId;

		[global::Android.Runtime.Register ("ARBITRARY_HTML")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ArbitraryHtml {
			get {
				if (ARBITRARY_HTML_jfieldId == IntPtr.Zero)
					ARBITRARY_HTML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARBITRARY_HTML", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Nothing is cached on the managed side, so a value stored through the setter is
				// what the next getter call returns.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARBITRARY_HTML_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ARBITRARY_HTML_jfieldId == IntPtr.Zero)
					ARBITRARY_HTML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARBITRARY_HTML", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ARBITRARY_HTML_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Nothing ever resets this cache to IntPtr.Zero, so after the first successful lookup both
		/// accessors keep reusing it.
		/// </summary>
		static IntPtr ARBITRARY_JAVASCRIPT_jfieldId;

		[global::Android.Runtime.Register ("ARBITRARY_JAVASCRIPT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ArbitraryJavascript {
			get {
				if (ARBITRARY_JAVASCRIPT_jfieldId == IntPtr.Zero)
					ARBITRARY_JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARBITRARY_JAVASCRIPT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARBITRARY_JAVASCRIPT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ARBITRARY_JAVASCRIPT_jfieldId == IntPtr.Zero)
					ARBITRARY_JAVASCRIPT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARBITRARY_JAVASCRIPT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The setter returns nothing and checks nothing; any FunctionType wrapper, or
				// null, is written as given.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ARBITRARY_JAVASCRIPT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The lookup key is the pair of field name and type descriptor, so a Java field with the
		/// same name but a different type would not match.
		/// </summary>
		static IntPtr ARBITRARY_PIXEL_jfieldId;

		[global::Android.Runtime.Register ("ARBITRARY_PIXEL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ArbitraryPixel {
			get {
				if (ARBITRARY_PIXEL_jfieldId == IntPtr.Zero)
					ARBITRARY_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARBITRARY_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ARBITRARY_PIXEL_jfieldId);
				// The local reference in __ret is consumed by this call; using __ret afterwards
				// would refer to a reference that has been released.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ARBITRARY_PIXEL_jfieldId == IntPtr.Zero)
					ARBITRARY_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ARBITRARY_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ARBITRARY_PIXEL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// With no access modifier this static is private, so only the two accessors of the
		/// property below read or write it.
		/// </summary>
		static IntPtr BIZO_INSIGHT_jfieldId;

		[global::Android.Runtime.Register ("BIZO_INSIGHT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType BizoInsight {
			get {
				if (BIZO_INSIGHT_jfieldId == IntPtr.Zero)
					BIZO_INSIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BIZO_INSIGHT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BIZO_INSIGHT_jfieldId);
				// No try/finally is needed here, because ownership of the local reference passes
				// straight to GetObject in the same statement that returns.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (BIZO_INSIGHT_jfieldId == IntPtr.Zero)
					BIZO_INSIGHT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BIZO_INSIGHT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, BIZO_INSIGHT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Each of these statics is touched only by the accessors of its own property, so the
		/// constant properties do not depend on one another and can be used in any order.
		/// </summary>
		static IntPtr CLICK_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("CLICK_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ClickListener {
			get {
				if (CLICK_LISTENER_jfieldId == IntPtr.Zero)
					CLICK_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The handle is a local reference, valid only until it is deleted or the current
				// native frame ends, which is why it is wrapped at once.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLICK_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CLICK_LISTENER_jfieldId == IntPtr.Zero)
					CLICK_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// native_value is scoped to this call and must not be kept, since it is deleted
				// two statements later.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CLICK_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The lookup below first needs class_ref, so if the Java class itself cannot be found,
		/// that shows up on the first access of whichever constant is used first.
		/// </summary>
		static IntPtr CLICK_TALE_STANDARD_jfieldId;

		[global::Android.Runtime.Register ("CLICK_TALE_STANDARD")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ClickTaleStandard {
			get {
				if (CLICK_TALE_STANDARD_jfieldId == IntPtr.Zero)
					CLICK_TALE_STANDARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK_TALE_STANDARD", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CLICK_TALE_STANDARD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CLICK_TALE_STANDARD_jfieldId == IntPtr.Zero)
					CLICK_TALE_STANDARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLICK_TALE_STANDARD", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The JNI call needs a raw reference, not the C# object, hence the conversion.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CLICK_TALE_STANDARD_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache is written only while it is still IntPtr.Zero, so a later lookup never
		/// overwrites an earlier one.
		/// </summary>
		static IntPtr COMSCORE_MEASUREMENT_jfieldId;

		[global::Android.Runtime.Register ("COMSCORE_MEASUREMENT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ComscoreMeasurement {
			get {
				if (COMSCORE_MEASUREMENT_jfieldId == IntPtr.Zero)
					COMSCORE_MEASUREMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMSCORE_MEASUREMENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The static field is read through class_ref, the same handle that was used for
				// the field ID lookup; JNI expects the two to match.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COMSCORE_MEASUREMENT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COMSCORE_MEASUREMENT_jfieldId == IntPtr.Zero)
					COMSCORE_MEASUREMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COMSCORE_MEASUREMENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COMSCORE_MEASUREMENT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Filled on first use by either accessor of the property below.
		/// </summary>
		static IntPtr CONFIGURATION_VALUE_jfieldId;

		[global::Android.Runtime.Register ("CONFIGURATION_VALUE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ConfigurationValue {
			get {
				// Under JNI, GetStaticFieldID initializes the Java class if that has not happened
				// yet, and initialization is when the Java enum constants are created.
				if (CONFIGURATION_VALUE_jfieldId == IntPtr.Zero)
					CONFIGURATION_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONFIGURATION_VALUE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONFIGURATION_VALUE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONFIGURATION_VALUE_jfieldId == IntPtr.Zero)
					CONFIGURATION_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONFIGURATION_VALUE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONFIGURATION_VALUE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The property name is the Java field name recast in C# casing; the Register attribute
		/// keeps the original Java spelling.
		/// </summary>
		static IntPtr CONSTANT_jfieldId;

		[global::Android.Runtime.Register ("CONSTANT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Constant {
			get {
				if (CONSTANT_jfieldId == IntPtr.Zero)
					CONSTANT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONSTANT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONSTANT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONSTANT_jfieldId == IntPtr.Zero)
					CONSTANT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONSTANT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The write replaces the reference held in the Java static field. Java code that
				// already captured the previous object keeps that object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONSTANT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Each property keeps its own ID because JNI identifies each field by a distinct ID.
		/// </summary>
		static IntPtr CONTAINER_VERSION_jfieldId;

		[global::Android.Runtime.Register ("CONTAINER_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ContainerVersion {
			get {
				if (CONTAINER_VERSION_jfieldId == IntPtr.Zero)
					CONTAINER_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTAINER_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The read goes to the Java field each time, so two calls can return wrappers for
				// different objects if a setter ran in between.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTAINER_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONTAINER_VERSION_jfieldId == IntPtr.Zero)
					CONTAINER_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTAINER_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONTAINER_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot for the constant below, resolved the same way as the others.
		/// </summary>
		static IntPtr CONTAINS_jfieldId;

		[global::Android.Runtime.Register ("CONTAINS")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Contains {
			get {
				if (CONTAINS_jfieldId == IntPtr.Zero)
					CONTAINS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTAINS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTAINS_jfieldId);
				// GetObject with TransferLocalRef is the standard way this binding turns a
				// returned local reference into a managed peer without leaking it.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CONTAINS_jfieldId == IntPtr.Zero)
					CONTAINS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTAINS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CONTAINS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache, zero until first use.
		/// </summary>
		static IntPtr COOKIE_jfieldId;

		[global::Android.Runtime.Register ("COOKIE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Cookie {
			get {
				if (COOKIE_jfieldId == IntPtr.Zero)
					COOKIE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, COOKIE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (COOKIE_jfieldId == IntPtr.Zero)
					COOKIE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "COOKIE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// value may be any FunctionType peer, including one obtained from another constant
				// property; only its Java reference is copied into the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, COOKIE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The getter and setter write to this slot without synchronization. Both store an ID for
		/// the same field, so either result is usable.
		/// </summary>
		static IntPtr CRITEO_jfieldId;

		[global::Android.Runtime.Register ("CRITEO")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Criteo {
			get {
				if (CRITEO_jfieldId == IntPtr.Zero)
					CRITEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CRITEO", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CRITEO_jfieldId);
				// The returned wrapper can be compared with other FunctionType values obtained
				// from Java, because all of them come from the same Java objects.
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CRITEO_jfieldId == IntPtr.Zero)
					CRITEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CRITEO", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CRITEO_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The same pattern as above, one cached JNI field ID per Java constant.
		/// </summary>
		static IntPtr CUSTOM_VAR_jfieldId;

		[global::Android.Runtime.Register ("CUSTOM_VAR")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType CustomVar {
			get {
				if (CUSTOM_VAR_jfieldId == IntPtr.Zero)
					CUSTOM_VAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOM_VAR", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CUSTOM_VAR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CUSTOM_VAR_jfieldId == IntPtr.Zero)
					CUSTOM_VAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CUSTOM_VAR", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A new local reference is made on every set call and released at the end of the
				// same call, so repeated sets do not accumulate references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CUSTOM_VAR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero until the first access of the property below.
		/// </summary>
		static IntPtr DATA_LAYER_WRITE_jfieldId;

		[global::Android.Runtime.Register ("DATA_LAYER_WRITE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType DataLayerWrite {
			get {
				if (DATA_LAYER_WRITE_jfieldId == IntPtr.Zero)
					DATA_LAYER_WRITE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_LAYER_WRITE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// GetStaticObjectField itself performs no type check against FunctionType; the
				// descriptor given in the lookup is what ties the field to this type.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DATA_LAYER_WRITE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DATA_LAYER_WRITE_jfieldId == IntPtr.Zero)
					DATA_LAYER_WRITE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DATA_LAYER_WRITE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DATA_LAYER_WRITE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazy cache for this constant's field ID.
		/// </summary>
		static IntPtr DEBUG_MODE_jfieldId;

		[global::Android.Runtime.Register ("DEBUG_MODE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType DebugMode {
			get {
				if (DEBUG_MODE_jfieldId == IntPtr.Zero)
					DEBUG_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG_MODE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Like the other getters, this reads the current value of the Java static field
				// and wraps it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEBUG_MODE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEBUG_MODE_jfieldId == IntPtr.Zero)
					DEBUG_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG_MODE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEBUG_MODE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the next constant; after the first lookup the stored value is reused for
		/// the rest of the process while the class stays loaded.
		/// </summary>
		static IntPtr DEVICE_ID_jfieldId;

		[global::Android.Runtime.Register ("DEVICE_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType DeviceId {
			get {
				if (DEVICE_ID_jfieldId == IntPtr.Zero)
					DEVICE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEVICE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEVICE_ID_jfieldId == IntPtr.Zero)
					DEVICE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The conversion does not change value itself; it only yields a JNI handle for the
				// call below.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEVICE_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache is shared by the getter and the setter below.
		/// </summary>
		static IntPtr DEVICE_NAME_jfieldId;

		[global::Android.Runtime.Register ("DEVICE_NAME")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType DeviceName {
			get {
				if (DEVICE_NAME_jfieldId == IntPtr.Zero)
					DEVICE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_NAME", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Reading here does not change the Java field or the cache; the getter only
				// fetches and wraps.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEVICE_NAME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEVICE_NAME_jfieldId == IntPtr.Zero)
					DEVICE_NAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_NAME", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEVICE_NAME_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero means not looked up yet, and any other value is the JNI field ID.
		/// </summary>
		static IntPtr DEVICE_TYPE_jfieldId;

		[global::Android.Runtime.Register ("DEVICE_TYPE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType DeviceType {
			get {
				if (DEVICE_TYPE_jfieldId == IntPtr.Zero)
					DEVICE_TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_TYPE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEVICE_TYPE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DEVICE_TYPE_jfieldId == IntPtr.Zero)
					DEVICE_TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEVICE_TYPE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// After SetStaticField the Java field holds the object through its own reference,
				// so releasing the local one below does not let the object be collected while the
				// field still refers to it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DEVICE_TYPE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache for the constant below.
		/// </summary>
		static IntPtr DOM_ELEMENT_jfieldId;

		[global::Android.Runtime.Register ("DOM_ELEMENT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType DomElement {
			get {
				if (DOM_ELEMENT_jfieldId == IntPtr.Zero)
					DOM_ELEMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOM_ELEMENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Every getter reads through class_ref, and the first such read anywhere in the
				// class also resolves that handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DOM_ELEMENT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DOM_ELEMENT_jfieldId == IntPtr.Zero)
					DOM_ELEMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DOM_ELEMENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, DOM_ELEMENT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Set once on first access and never cleared.
		/// </summary>
		static IntPtr ELEMENT_TEXT_jfieldId;

		[global::Android.Runtime.Register ("ELEMENT_TEXT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ElementText {
			get {
				if (ELEMENT_TEXT_jfieldId == IntPtr.Zero)
					ELEMENT_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ELEMENT_TEXT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ELEMENT_TEXT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ELEMENT_TEXT_jfieldId == IntPtr.Zero)
					ELEMENT_TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ELEMENT_TEXT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The setter follows the same three steps as the others: make a local reference,
				// store it, delete it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ELEMENT_TEXT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the property below, resolved lazily like the rest.
		/// </summary>
		static IntPtr ENCODE_jfieldId;

		[global::Android.Runtime.Register ("ENCODE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Encode {
			get {
				if (ENCODE_jfieldId == IntPtr.Zero)
					ENCODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENCODE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// An exception from the JNI read would propagate from the getter before GetObject
				// runs.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ENCODE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ENCODE_jfieldId == IntPtr.Zero)
					ENCODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENCODE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ENCODE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache starts at zero and holds the resolved ID after the first access.
		/// </summary>
		static IntPtr ENDS_WITH_jfieldId;

		[global::Android.Runtime.Register ("ENDS_WITH")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType EndsWith {
			get {
				if (ENDS_WITH_jfieldId == IntPtr.Zero)
					ENDS_WITH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENDS_WITH", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ENDS_WITH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ENDS_WITH_jfieldId == IntPtr.Zero)
					ENDS_WITH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ENDS_WITH", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The local reference lives only between this statement and the delete two lines
				// down.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ENDS_WITH_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// This slot backs a static property named Equals; the Java field name in the lookup
		/// strings is what the JNI calls use, not the C# name.
		/// </summary>
		static IntPtr EQUALS_jfieldId;

		[global::Android.Runtime.Register ("EQUALS")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Equals {
			get {
				if (EQUALS_jfieldId == IntPtr.Zero)
					EQUALS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EQUALS", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The field is read through the same class handle used for every other constant.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EQUALS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EQUALS_jfieldId == IntPtr.Zero)
					EQUALS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EQUALS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EQUALS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache for the constant below.
		/// </summary>
		static IntPtr EVENT_jfieldId;

		[global::Android.Runtime.Register ("EVENT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Event {
			get {
				if (EVENT_jfieldId == IntPtr.Zero)
					EVENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EVENT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EVENT_jfieldId == IntPtr.Zero)
					EVENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EVENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A null value produces IntPtr.Zero here, and the field is then set to Java null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EVENT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Each property's cache is independent, so resolving one field does not resolve any other.
		/// </summary>
		static IntPtr FLOODLIGHT_COUNTER_jfieldId;

		[global::Android.Runtime.Register ("FLOODLIGHT_COUNTER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType FloodlightCounter {
			get {
				if (FLOODLIGHT_COUNTER_jfieldId == IntPtr.Zero)
					FLOODLIGHT_COUNTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLOODLIGHT_COUNTER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// If this is the first member used, evaluating class_ref here may also perform the
				// class lookup.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FLOODLIGHT_COUNTER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FLOODLIGHT_COUNTER_jfieldId == IntPtr.Zero)
					FLOODLIGHT_COUNTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLOODLIGHT_COUNTER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, FLOODLIGHT_COUNTER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot, filled on first use.
		/// </summary>
		static IntPtr FLOODLIGHT_SALES_jfieldId;

		[global::Android.Runtime.Register ("FLOODLIGHT_SALES")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType FloodlightSales {
			get {
				if (FLOODLIGHT_SALES_jfieldId == IntPtr.Zero)
					FLOODLIGHT_SALES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLOODLIGHT_SALES", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FLOODLIGHT_SALES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FLOODLIGHT_SALES_jfieldId == IntPtr.Zero)
					FLOODLIGHT_SALES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLOODLIGHT_SALES", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The reference passed to SetStaticField must be of a type compatible with the
				// field's declared type; a FunctionType wrapper always is.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, FLOODLIGHT_SALES_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the next property; IntPtr.Zero means the lookup is still pending.
		/// </summary>
		static IntPtr FORM_SUBMIT_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("FORM_SUBMIT_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType FormSubmitListener {
			get {
				if (FORM_SUBMIT_LISTENER_jfieldId == IntPtr.Zero)
					FORM_SUBMIT_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORM_SUBMIT_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The getter holds no lock; concurrent reads each fetch their own local reference
				// and wrap it separately.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FORM_SUBMIT_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FORM_SUBMIT_LISTENER_jfieldId == IntPtr.Zero)
					FORM_SUBMIT_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORM_SUBMIT_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, FORM_SUBMIT_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache, shared by both accessors of the property below.
		/// </summary>
		static IntPtr FUNCTION_CALL_jfieldId;

		[global::Android.Runtime.Register ("FUNCTION_CALL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType FunctionCall {
			get {
				if (FUNCTION_CALL_jfieldId == IntPtr.Zero)
					FUNCTION_CALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUNCTION_CALL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FUNCTION_CALL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FUNCTION_CALL_jfieldId == IntPtr.Zero)
					FUNCTION_CALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FUNCTION_CALL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Converts the wrapper to a local reference for the JNI store that follows.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, FUNCTION_CALL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Another lazily resolved field ID, with zero as the unresolved marker.
		/// </summary>
		static IntPtr GOOGLE_AFFILIATE_NETWORK_jfieldId;

		[global::Android.Runtime.Register ("GOOGLE_AFFILIATE_NETWORK")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType GoogleAffiliateNetwork {
			get {
				if (GOOGLE_AFFILIATE_NETWORK_jfieldId == IntPtr.Zero)
					GOOGLE_AFFILIATE_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_AFFILIATE_NETWORK", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Each read asks the JVM for the current field value instead of trusting a managed
				// copy.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOOGLE_AFFILIATE_NETWORK_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GOOGLE_AFFILIATE_NETWORK_jfieldId == IntPtr.Zero)
					GOOGLE_AFFILIATE_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_AFFILIATE_NETWORK", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GOOGLE_AFFILIATE_NETWORK_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache is filled the first time either accessor runs.
		/// </summary>
		static IntPtr GOOGLE_ANALYTICS_jfieldId;

		[global::Android.Runtime.Register ("GOOGLE_ANALYTICS")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType GoogleAnalytics {
			get {
				if (GOOGLE_ANALYTICS_jfieldId == IntPtr.Zero)
					GOOGLE_ANALYTICS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_ANALYTICS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOOGLE_ANALYTICS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GOOGLE_ANALYTICS_jfieldId == IntPtr.Zero)
					GOOGLE_ANALYTICS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_ANALYTICS", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The setter mirrors the getter's lookup so it can run first.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GOOGLE_ANALYTICS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot for the constant below.
		/// </summary>
		static IntPtr GOOGLE_TAG_MANAGER_jfieldId;

		[global::Android.Runtime.Register ("GOOGLE_TAG_MANAGER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType GoogleTagManager {
			get {
				if (GOOGLE_TAG_MANAGER_jfieldId == IntPtr.Zero)
					GOOGLE_TAG_MANAGER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_TAG_MANAGER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// GetStaticObjectField returns a local reference, and the next statement takes
				// ownership of it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GOOGLE_TAG_MANAGER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GOOGLE_TAG_MANAGER_jfieldId == IntPtr.Zero)
					GOOGLE_TAG_MANAGER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GOOGLE_TAG_MANAGER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GOOGLE_TAG_MANAGER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazy field ID cache, resolved once.
		/// </summary>
		static IntPtr GREATER_EQUALS_jfieldId;

		[global::Android.Runtime.Register ("GREATER_EQUALS")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType GreaterEquals {
			get {
				if (GREATER_EQUALS_jfieldId == IntPtr.Zero)
					GREATER_EQUALS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GREATER_EQUALS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GREATER_EQUALS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GREATER_EQUALS_jfieldId == IntPtr.Zero)
					GREATER_EQUALS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GREATER_EQUALS", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Making the handle, storing it and deleting it happen in that order in every
				// setter of this class.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GREATER_EQUALS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The field ID for the next constant, zero until looked up.
		/// </summary>
		static IntPtr GREATER_THAN_jfieldId;

		[global::Android.Runtime.Register ("GREATER_THAN")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType GreaterThan {
			get {
				if (GREATER_THAN_jfieldId == IntPtr.Zero)
					GREATER_THAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GREATER_THAN", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Only the field ID differs between this getter and the others; the class handle
				// and the wrapping are the same.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GREATER_THAN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GREATER_THAN_jfieldId == IntPtr.Zero)
					GREATER_THAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GREATER_THAN", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GREATER_THAN_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache is filled by whichever accessor of the property below runs first.
		/// </summary>
		static IntPtr GTM_VERSION_jfieldId;

		[global::Android.Runtime.Register ("GTM_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType GtmVersion {
			get {
				if (GTM_VERSION_jfieldId == IntPtr.Zero)
					GTM_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTM_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GTM_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (GTM_VERSION_jfieldId == IntPtr.Zero)
					GTM_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GTM_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// native_value is a fresh local reference, distinct from the handle the wrapper
				// keeps.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, GTM_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot for the constant below.
		/// </summary>
		static IntPtr HASH_jfieldId;

		[global::Android.Runtime.Register ("HASH")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Hash {
			get {
				if (HASH_jfieldId == IntPtr.Zero)
					HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HASH", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The read uses the cached ID, which was either just resolved or stored by an
				// earlier call.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HASH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (HASH_jfieldId == IntPtr.Zero)
					HASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HASH", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, HASH_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero until the first access, then the JNI field ID.
		/// </summary>
		static IntPtr HISTORY_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("HISTORY_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType HistoryListener {
			get {
				if (HISTORY_LISTENER_jfieldId == IntPtr.Zero)
					HISTORY_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HISTORY_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HISTORY_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (HISTORY_LISTENER_jfieldId == IntPtr.Zero)
					HISTORY_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HISTORY_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The handle made here is released once SetStaticField has returned.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, HISTORY_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// This cache is specific to one Java field and is not reused for any other.
		/// </summary>
		static IntPtr INSTALL_REFERRER_jfieldId;

		[global::Android.Runtime.Register ("INSTALL_REFERRER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType InstallReferrer {
			get {
				if (INSTALL_REFERRER_jfieldId == IntPtr.Zero)
					INSTALL_REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTALL_REFERRER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The getter's only side effects are the one-time lookup and the temporary local
				// reference, which GetObject releases.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INSTALL_REFERRER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INSTALL_REFERRER_jfieldId == IntPtr.Zero)
					INSTALL_REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INSTALL_REFERRER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INSTALL_REFERRER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the constant below.
		/// </summary>
		static IntPtr JOINER_jfieldId;

		[global::Android.Runtime.Register ("JOINER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Joiner {
			get {
				if (JOINER_jfieldId == IntPtr.Zero)
					JOINER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JOINER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JOINER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (JOINER_jfieldId == IntPtr.Zero)
					JOINER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JOINER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Converts the wrapper for the JNI call; nothing is written until SetStaticField
				// runs.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, JOINER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazily resolved field ID, shared by the getter and setter.
		/// </summary>
		static IntPtr JS_ERROR_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("JS_ERROR_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType JsErrorListener {
			get {
				if (JS_ERROR_LISTENER_jfieldId == IntPtr.Zero)
					JS_ERROR_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JS_ERROR_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The JNI read and the wrapping happen on the calling thread, one after the other.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JS_ERROR_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (JS_ERROR_LISTENER_jfieldId == IntPtr.Zero)
					JS_ERROR_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JS_ERROR_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, JS_ERROR_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache, zero until first use.
		/// </summary>
		static IntPtr JS_GLOBAL_jfieldId;

		[global::Android.Runtime.Register ("JS_GLOBAL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType JsGlobal {
			get {
				if (JS_GLOBAL_jfieldId == IntPtr.Zero)
					JS_GLOBAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JS_GLOBAL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JS_GLOBAL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (JS_GLOBAL_jfieldId == IntPtr.Zero)
					JS_GLOBAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JS_GLOBAL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The setter's local reference is released before the accessor returns, so nothing
				// is left for the caller to free.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, JS_GLOBAL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache for the next property, filled on first access.
		/// </summary>
		static IntPtr LANGUAGE_jfieldId;

		[global::Android.Runtime.Register ("LANGUAGE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Language {
			get {
				if (LANGUAGE_jfieldId == IntPtr.Zero)
					LANGUAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANGUAGE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Returns a wrapper for whichever object the Java field currently refers to.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LANGUAGE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LANGUAGE_jfieldId == IntPtr.Zero)
					LANGUAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANGUAGE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LANGUAGE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot, resolved once and reused.
		/// </summary>
		static IntPtr LESS_EQUALS_jfieldId;

		[global::Android.Runtime.Register ("LESS_EQUALS")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType LessEquals {
			get {
				if (LESS_EQUALS_jfieldId == IntPtr.Zero)
					LESS_EQUALS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LESS_EQUALS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LESS_EQUALS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LESS_EQUALS_jfieldId == IntPtr.Zero)
					LESS_EQUALS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LESS_EQUALS", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A new local reference per set call keeps this setter free of any stored handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LESS_EQUALS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached field ID for the constant below.
		/// </summary>
		static IntPtr LESS_THAN_jfieldId;

		[global::Android.Runtime.Register ("LESS_THAN")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType LessThan {
			get {
				if (LESS_THAN_jfieldId == IntPtr.Zero)
					LESS_THAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LESS_THAN", "Lcom/google/analytics/containertag/common/FunctionType;");
				// If the Java field holds null, the getter returns null rather than throwing.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LESS_THAN_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LESS_THAN_jfieldId == IntPtr.Zero)
					LESS_THAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LESS_THAN", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LESS_THAN_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero means the lookup is pending; both accessors check for it.
		/// </summary>
		static IntPtr LINK_CLICK_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("LINK_CLICK_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType LinkClickListener {
			get {
				if (LINK_CLICK_LISTENER_jfieldId == IntPtr.Zero)
					LINK_CLICK_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK_CLICK_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LINK_CLICK_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (LINK_CLICK_LISTENER_jfieldId == IntPtr.Zero)
					LINK_CLICK_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LINK_CLICK_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The wrapper's Java reference is duplicated into a local reference for the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, LINK_CLICK_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache for the property below.
		/// </summary>
		static IntPtr MARIN_SOFTWARE_jfieldId;

		[global::Android.Runtime.Register ("MARIN_SOFTWARE")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType MarinSoftware {
			get {
				if (MARIN_SOFTWARE_jfieldId == IntPtr.Zero)
					MARIN_SOFTWARE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MARIN_SOFTWARE", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The JNI read uses the cached class and field IDs together.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MARIN_SOFTWARE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MARIN_SOFTWARE_jfieldId == IntPtr.Zero)
					MARIN_SOFTWARE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MARIN_SOFTWARE", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MARIN_SOFTWARE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The digit inside the Java constant name is part of the name itself, and the lookup
		/// strings must match it exactly.
		/// </summary>
		static IntPtr MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId;

		[global::Android.Runtime.Register ("MEDIA6DEGREES_UNIVERSAL_PIXEL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Media6degreesUniversalPixel {
			get {
				if (MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId == IntPtr.Zero)
					MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIA6DEGREES_UNIVERSAL_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Each call yields a wrapper for the object the field holds now.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId == IntPtr.Zero)
					MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIA6DEGREES_UNIVERSAL_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MEDIA6DEGREES_UNIVERSAL_PIXEL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the next constant, resolved the first time it is needed.
		/// </summary>
		static IntPtr MEDIAPLEX_MCT_jfieldId;

		[global::Android.Runtime.Register ("MEDIAPLEX_MCT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType MediaplexMct {
			get {
				if (MEDIAPLEX_MCT_jfieldId == IntPtr.Zero)
					MEDIAPLEX_MCT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIAPLEX_MCT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MEDIAPLEX_MCT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MEDIAPLEX_MCT_jfieldId == IntPtr.Zero)
					MEDIAPLEX_MCT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIAPLEX_MCT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// As in the other setters, the local reference is created just before the store
				// and deleted just after it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MEDIAPLEX_MCT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache slot, zero until the first access.
		/// </summary>
		static IntPtr MEDIAPLEX_ROI_jfieldId;

		[global::Android.Runtime.Register ("MEDIAPLEX_ROI")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType MediaplexRoi {
			get {
				if (MEDIAPLEX_ROI_jfieldId == IntPtr.Zero)
					MEDIAPLEX_ROI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIAPLEX_ROI", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Ownership of the returned local reference passes to GetObject in the next
				// statement.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MEDIAPLEX_ROI_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MEDIAPLEX_ROI_jfieldId == IntPtr.Zero)
					MEDIAPLEX_ROI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MEDIAPLEX_ROI", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MEDIAPLEX_ROI_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The lookup uses the Java constant name exactly as declared in the Java class.
		/// </summary>
		static IntPtr MOBILE_ADWORDS_UNIQUE_ID_jfieldId;

		[global::Android.Runtime.Register ("MOBILE_ADWORDS_UNIQUE_ID")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType MobileAdwordsUniqueId {
			get {
				if (MOBILE_ADWORDS_UNIQUE_ID_jfieldId == IntPtr.Zero)
					MOBILE_ADWORDS_UNIQUE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOBILE_ADWORDS_UNIQUE_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MOBILE_ADWORDS_UNIQUE_ID_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MOBILE_ADWORDS_UNIQUE_ID_jfieldId == IntPtr.Zero)
					MOBILE_ADWORDS_UNIQUE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MOBILE_ADWORDS_UNIQUE_ID", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The handle passed to JNI here is a temporary copy of the wrapper's reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, MOBILE_ADWORDS_UNIQUE_ID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the constant below, filled lazily.
		/// </summary>
		static IntPtr OS_VERSION_jfieldId;

		[global::Android.Runtime.Register ("OS_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType OsVersion {
			get {
				if (OS_VERSION_jfieldId == IntPtr.Zero)
					OS_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OS_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A read through the cached ID; no managed copy of the value exists.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, OS_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (OS_VERSION_jfieldId == IntPtr.Zero)
					OS_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OS_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, OS_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero until either accessor of the property below first runs.
		/// </summary>
		static IntPtr PLATFORM_jfieldId;

		[global::Android.Runtime.Register ("PLATFORM")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Platform {
			get {
				if (PLATFORM_jfieldId == IntPtr.Zero)
					PLATFORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLATFORM", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PLATFORM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (PLATFORM_jfieldId == IntPtr.Zero)
					PLATFORM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PLATFORM", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A null value stores Java null, as in the other setters.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, PLATFORM_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache shared by the getter and setter.
		/// </summary>
		static IntPtr QUANTCAST_MEASUREMENT_jfieldId;

		[global::Android.Runtime.Register ("QUANTCAST_MEASUREMENT")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType QuantcastMeasurement {
			get {
				if (QUANTCAST_MEASUREMENT_jfieldId == IntPtr.Zero)
					QUANTCAST_MEASUREMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QUANTCAST_MEASUREMENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Returns a wrapper for the current Java field value on every call.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, QUANTCAST_MEASUREMENT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (QUANTCAST_MEASUREMENT_jfieldId == IntPtr.Zero)
					QUANTCAST_MEASUREMENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "QUANTCAST_MEASUREMENT", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, QUANTCAST_MEASUREMENT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazily resolved field ID for the property below.
		/// </summary>
		static IntPtr RANDOM_jfieldId;

		[global::Android.Runtime.Register ("RANDOM")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Random {
			get {
				if (RANDOM_jfieldId == IntPtr.Zero)
					RANDOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RANDOM", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RANDOM_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RANDOM_jfieldId == IntPtr.Zero)
					RANDOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RANDOM", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The same create, store and delete sequence used by every setter here.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, RANDOM_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache is filled on first access and reused afterwards.
		/// </summary>
		static IntPtr REFERRER_jfieldId;

		[global::Android.Runtime.Register ("REFERRER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Referrer {
			get {
				if (REFERRER_jfieldId == IntPtr.Zero)
					REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFERRER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The read crosses JNI each time, with no managed caching of the value.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REFERRER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (REFERRER_jfieldId == IntPtr.Zero)
					REFERRER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REFERRER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, REFERRER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot for the constant below.
		/// </summary>
		static IntPtr REGEX_jfieldId;

		[global::Android.Runtime.Register ("REGEX")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Regex {
			get {
				if (REGEX_jfieldId == IntPtr.Zero)
					REGEX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGEX", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REGEX_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (REGEX_jfieldId == IntPtr.Zero)
					REGEX_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGEX", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The local reference is released right after the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, REGEX_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The cache for the next property, zero until resolved.
		/// </summary>
		static IntPtr REGEX_GROUP_jfieldId;

		[global::Android.Runtime.Register ("REGEX_GROUP")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType RegexGroup {
			get {
				if (REGEX_GROUP_jfieldId == IntPtr.Zero)
					REGEX_GROUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGEX_GROUP", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A fresh local reference is returned and handed straight to GetObject.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REGEX_GROUP_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (REGEX_GROUP_jfieldId == IntPtr.Zero)
					REGEX_GROUP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGEX_GROUP", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, REGEX_GROUP_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache, filled by the first accessor to run.
		/// </summary>
		static IntPtr RESOLUTION_jfieldId;

		[global::Android.Runtime.Register ("RESOLUTION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Resolution {
			get {
				if (RESOLUTION_jfieldId == IntPtr.Zero)
					RESOLUTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESOLUTION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RESOLUTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RESOLUTION_jfieldId == IntPtr.Zero)
					RESOLUTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESOLUTION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Converts the wrapper to a JNI handle for the store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, RESOLUTION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazily looked-up field ID for the constant below.
		/// </summary>
		static IntPtr RUNTIME_VERSION_jfieldId;

		[global::Android.Runtime.Register ("RUNTIME_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType RuntimeVersion {
			get {
				if (RUNTIME_VERSION_jfieldId == IntPtr.Zero)
					RUNTIME_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RUNTIME_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The getter reads the Java field through the cached IDs.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, RUNTIME_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (RUNTIME_VERSION_jfieldId == IntPtr.Zero)
					RUNTIME_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RUNTIME_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, RUNTIME_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero until the first use of the property below.
		/// </summary>
		static IntPtr SDK_VERSION_jfieldId;

		[global::Android.Runtime.Register ("SDK_VERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType SdkVersion {
			get {
				if (SDK_VERSION_jfieldId == IntPtr.Zero)
					SDK_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDK_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SDK_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SDK_VERSION_jfieldId == IntPtr.Zero)
					SDK_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SDK_VERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// As elsewhere, the handle is temporary and deleted after the write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SDK_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot for the next constant.
		/// </summary>
		static IntPtr SIMPLE_MAP_jfieldId;

		[global::Android.Runtime.Register ("SIMPLE_MAP")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType SimpleMap {
			get {
				if (SIMPLE_MAP_jfieldId == IntPtr.Zero)
					SIMPLE_MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SIMPLE_MAP", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Returns whatever object the Java field currently holds, wrapped for C#.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SIMPLE_MAP_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SIMPLE_MAP_jfieldId == IntPtr.Zero)
					SIMPLE_MAP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SIMPLE_MAP", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SIMPLE_MAP_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache filled on first access by either accessor.
		/// </summary>
		static IntPtr SMART_PIXEL_jfieldId;

		[global::Android.Runtime.Register ("SMART_PIXEL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType SmartPixel {
			get {
				if (SMART_PIXEL_jfieldId == IntPtr.Zero)
					SMART_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SMART_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SMART_PIXEL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SMART_PIXEL_jfieldId == IntPtr.Zero)
					SMART_PIXEL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SMART_PIXEL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The handle made here is passed to JNI and then released.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SMART_PIXEL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the constant below.
		/// </summary>
		static IntPtr STARTS_WITH_jfieldId;

		[global::Android.Runtime.Register ("STARTS_WITH")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType StartsWith {
			get {
				if (STARTS_WITH_jfieldId == IntPtr.Zero)
					STARTS_WITH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STARTS_WITH", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The read uses the shared class handle and this property's own field ID.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, STARTS_WITH_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (STARTS_WITH_jfieldId == IntPtr.Zero)
					STARTS_WITH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "STARTS_WITH", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, STARTS_WITH_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazily resolved and never reset.
		/// </summary>
		static IntPtr TARGUS_ADVISOR_jfieldId;

		[global::Android.Runtime.Register ("TARGUS_ADVISOR")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType TargusAdvisor {
			get {
				if (TARGUS_ADVISOR_jfieldId == IntPtr.Zero)
					TARGUS_ADVISOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGUS_ADVISOR", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TARGUS_ADVISOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TARGUS_ADVISOR_jfieldId == IntPtr.Zero)
					TARGUS_ADVISOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGUS_ADVISOR", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A fresh local reference per call, deleted before the setter returns.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TARGUS_ADVISOR_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache for the next property.
		/// </summary>
		static IntPtr TIME_jfieldId;

		[global::Android.Runtime.Register ("TIME")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Time {
			get {
				if (TIME_jfieldId == IntPtr.Zero)
					TIME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIME", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The local reference returned here is owned by GetObject from the next statement
				// on.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIME_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIME_jfieldId == IntPtr.Zero)
					TIME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIME", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TIME_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Zero means not yet looked up.
		/// </summary>
		static IntPtr TIMER_LISTENER_jfieldId;

		[global::Android.Runtime.Register ("TIMER_LISTENER")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType TimerListener {
			get {
				if (TIMER_LISTENER_jfieldId == IntPtr.Zero)
					TIMER_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMER_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TIMER_LISTENER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TIMER_LISTENER_jfieldId == IntPtr.Zero)
					TIMER_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TIMER_LISTENER", "Lcom/google/analytics/containertag/common/FunctionType;");
				// A null value becomes a Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TIMER_LISTENER_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID slot, resolved once.
		/// </summary>
		static IntPtr TRUSTED_STORES_jfieldId;

		[global::Android.Runtime.Register ("TRUSTED_STORES")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType TrustedStores {
			get {
				if (TRUSTED_STORES_jfieldId == IntPtr.Zero)
					TRUSTED_STORES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRUSTED_STORES", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Each call re-reads the Java field.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TRUSTED_STORES_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TRUSTED_STORES_jfieldId == IntPtr.Zero)
					TRUSTED_STORES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TRUSTED_STORES", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TRUSTED_STORES_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for the constant below, shared by both accessors.
		/// </summary>
		static IntPtr TURN_CONVERSION_jfieldId;

		[global::Android.Runtime.Register ("TURN_CONVERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType TurnConversion {
			get {
				if (TURN_CONVERSION_jfieldId == IntPtr.Zero)
					TURN_CONVERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TURN_CONVERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TURN_CONVERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TURN_CONVERSION_jfieldId == IntPtr.Zero)
					TURN_CONVERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TURN_CONVERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The local reference lives only for this store.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TURN_CONVERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Lazily resolved field ID.
		/// </summary>
		static IntPtr TURN_DATA_COLLECTION_jfieldId;

		[global::Android.Runtime.Register ("TURN_DATA_COLLECTION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType TurnDataCollection {
			get {
				if (TURN_DATA_COLLECTION_jfieldId == IntPtr.Zero)
					TURN_DATA_COLLECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TURN_DATA_COLLECTION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// Reads the current Java value and wraps it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TURN_DATA_COLLECTION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TURN_DATA_COLLECTION_jfieldId == IntPtr.Zero)
					TURN_DATA_COLLECTION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TURN_DATA_COLLECTION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TURN_DATA_COLLECTION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID for the next constant, zero until first use.
		/// </summary>
		static IntPtr UNIVERSAL_ANALYTICS_jfieldId;

		[global::Android.Runtime.Register ("UNIVERSAL_ANALYTICS")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType UniversalAnalytics {
			get {
				if (UNIVERSAL_ANALYTICS_jfieldId == IntPtr.Zero)
					UNIVERSAL_ANALYTICS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNIVERSAL_ANALYTICS", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNIVERSAL_ANALYTICS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNIVERSAL_ANALYTICS_jfieldId == IntPtr.Zero)
					UNIVERSAL_ANALYTICS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNIVERSAL_ANALYTICS", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The wrapper is converted, stored and then its temporary handle is deleted.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNIVERSAL_ANALYTICS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache for the constant below.
		/// </summary>
		static IntPtr URL_jfieldId;

		[global::Android.Runtime.Register ("URL")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType Url {
			get {
				if (URL_jfieldId == IntPtr.Zero)
					URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URL", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The getter reads through the cached IDs and wraps the result.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, URL_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (URL_jfieldId == IntPtr.Zero)
					URL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "URL", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, URL_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Field ID cache for the last constant in the class, handled exactly like the others.
		/// </summary>
		static IntPtr VISUAL_DNA_CONVERSION_jfieldId;

		[global::Android.Runtime.Register ("VISUAL_DNA_CONVERSION")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType VisualDnaConversion {
			get {
				if (VISUAL_DNA_CONVERSION_jfieldId == IntPtr.Zero)
					VISUAL_DNA_CONVERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISUAL_DNA_CONVERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VISUAL_DNA_CONVERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (VISUAL_DNA_CONVERSION_jfieldId == IntPtr.Zero)
					VISUAL_DNA_CONVERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISUAL_DNA_CONVERSION", "Lcom/google/analytics/containertag/common/FunctionType;");
				// The local reference is released once the field has been set.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, VISUAL_DNA_CONVERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Global reference to the Java class, filled by the first FindClass call and reused
		/// afterwards. Every JNI call in this type reaches the class through class_ref, which
		/// returns this handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class's class_ref with one for this Java class. JNIEnv.FindClass receives
		/// the cache by ref, looks the class up only while the cache is zero, and otherwise returns
		/// the cached handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/containertag/common/FunctionType", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class the Java class handle that belongs to this peer
		/// type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Paired with ThresholdClass: the managed type matching that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FunctionType); }
		}

		/// <summary>
		/// Activation constructor used whenever a Java reference is wrapped, as GetObject does in
		/// the getters, ValueOf and Values. The transfer argument tells the base how to treat the
		/// handle. It is internal, so code outside the assembly obtains instances only from the
		/// constants, ValueOf or Values.
		/// </summary>
		internal FunctionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// Cached JNI method ID for the static Java valueOf(String); it stays zero until the first
		/// ValueOf call.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		/// <summary>
		/// Returns the constant whose Java name equals p0; for example, ValueOf("URL") gives the
		/// same Java object as the Url property. Matching is done by Java's valueOf, so it is exact
		/// and case-sensitive. A name with no constant makes the Java call throw
		/// IllegalArgumentException, and a null name makes it throw NullPointerException.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/google/analytics/containertag/common/FunctionType;", "")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType ValueOf (string p0)
		{
			// The method ID is looked up once, using the JNI signature for a method that takes a
			// String and returns this enum type.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/google/analytics/containertag/common/FunctionType;");
			// Copies the C# string into a new Java string held by a local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Calls valueOf on the class and wraps the returned local reference. TransferLocalRef
			// gives that result reference to GetObject, while the argument string remains owned
			// here.
			global::Com.Google.Analytics.Containertag.Common.FunctionType __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Analytics.Containertag.Common.FunctionType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The Java string is released only after the call has returned, since valueOf reads it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached JNI method ID for the static Java values() method.
		/// </summary>
		static IntPtr id_values;
		/// <summary>
		/// Returns every constant in Java declaration order. Java's values() builds a new array on
		/// each call, and GetArray copies its elements into a new managed array of wrappers, so
		/// callers may change the returned array without affecting later calls.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/google/analytics/containertag/common/FunctionType;", "")]
		public static global::Com.Google.Analytics.Containertag.Common.FunctionType[] Values ()
		{
			// The method ID is resolved on the first call and reused afterwards.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/google/analytics/containertag/common/FunctionType;");
			// GetArray takes ownership of the Java array's local reference through
			// TransferLocalRef and converts each element to FunctionType. The cast is needed
			// because GetArray returns a plain Array.
			return (global::Com.Google.Analytics.Containertag.Common.FunctionType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Google.Analytics.Containertag.Common.FunctionType));
		}

	}
}
