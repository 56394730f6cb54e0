// Stands in for the Java library that 002_ComGoogle binds (analytics tracking, tag manager): its classes in the Java VM stand-in, with the methods the bindings call.
using System;
using Android.Runtime;

namespace JavaLibraries
{
	/// <summary>
	/// Loaded by the Java VM stand-in for the assembly GoogleAnalyticsServicesAndroid. Methods not
	/// written here answer their return type's default value.
	/// </summary>
	public static class AnalyticsServices
	{
		private const string Common = "com/google/analytics/containertag/common/";
		private const string Tracking = "com/google/analytics/tracking/android/";
		private const string Nano = "com/google/tagmanager/protobuf/nano/";
		private const string Internal = "com/google/android/gms/analytics/internal/";

		/// <summary>In wire format a tag is the field number shifted left past the three bits of the wire type.</summary>
		private const int TagTypeBits = 3;

		/// <summary>Seconds between two dispatches of the locally stored hits, until the app sets it.</summary>
		private const int DefaultDispatchPeriod = 1800;

		/// <summary>Key's constants in the bindings' (alphabetical) order, which gives their ordinals.</summary>
		private static readonly string[] KeyNames = {
			"ACCOUNT", "ACTIVITY", "ADDITIONAL_PARAMS", "ADVERTISER", "ALGORITHM", "ALLOW_ANCHOR",
			"ALLOW_HASH", "ALLOW_LINKER", "ANALYTICS_FIELDS", "ANALYTICS_PASS_THROUGH", "ANONYMIZE_IP",
			"APP_NAME", "APP_VERSION", "ARG0", "ARG1", "ATTRIBUTE", "AUTO_LINK_DOMAINS", "CACHE_BUSTER",
			"CACHE_BUSTER_VALUE", "CAMPAIGN_CONTENT_KEY", "CAMPAIGN_CONTENT_OVERRIDE",
			"CAMPAIGN_COOKIE_TIMEOUT", "CAMPAIGN_MEDIUM_KEY", "CAMPAIGN_MEDIUM_OVERRIDE",
			"CAMPAIGN_NAME_KEY", "CAMPAIGN_NAME_OVERRIDE", "CAMPAIGN_NO_KEY", "CAMPAIGN_SOURCE_KEY",
			"CAMPAIGN_SOURCE_OVERRIDE", "CAMPAIGN_TERM_KEY", "CAMPAIGN_TERM_OVERRIDE", "CAMPAIGN_TRACK",
			"CATEGORY", "CHECK_VALIDATION", "CLEAR_PERSISTENT_DATA_LAYER_PREFIX", "CLICK_ID", "CLIENT_INFO",
			"COMPANY", "COMPONENT", "CONTENT_DESCRIPTION", "CONTENT_GROUP", "CONVERSION_ID",
			"COOKIE_DOMAIN", "COOKIE_EXPIRATION", "COOKIE_NAME", "COOKIE_PATH", "COOKIE_PATH_COPY",
			"COUNTRY", "CURRENCY_CODE", "CUSTOMER_ID", "CUSTOM_VARS", "DATA_LAYER_VERSION",
			"DATA_PROVIDER_ID", "DEBUG", "DECORATE_FORM", "DECORATE_FORMS_AUTO_LINK", "DECORATE_LINK",
			"DEFAULT_PAGES", "DEFAULT_VALUE", "DEPENDENCIES", "DETECT_FLASH", "DETECT_TITLE", "DIMENSION",
			"DOMAIN_NAME", "DOUBLE_CLICK", "ECOMMERCE_MACRO_DATA", "ECOMMERCE_USE_DATA_LAYER", "ELEMENT",
			"EMAIL", "EMPLOYEE_RANGE", "ENABLE_ECOMMERCE", "ESCAPE", "EVENT_ACTION", "EVENT_CATEGORY",
			"EVENT_LABEL", "EVENT_VALUE", "EXCEPTION_DESCRIPTION", "EXCEPTION_FATAL", "FIELDS_TO_SET",
			"FORCE_SSL", "FORM_OBJECT", "FUNCTION", "FUNCTION_CALL_NAME", "GROUP", "GTM_ON_FAILURE",
			"GTM_ON_SUCCESS", "HIT_CALLBACK", "HTML", "ID", "IGNORED_ORGANIC", "IGNORED_REF", "IGNORE_CASE",
			"INPUT", "INPUT_FORMAT", "INSTANCE_LABEL", "INSTANCE_NAME", "INTERVAL", "ITEM_SEPARATOR",
			"JAVASCRIPT", "KEYWORD", "KEY_VALUE_SEPARATOR", "LABEL", "LANGUAGE", "LIMIT", "LINK",
			"LINK_BY_POST", "LINK_ID", "LIVE_ONLY", "LOCAL_GIF_PATH", "LOCATION", "MAP", "MAX", "METRIC",
			"MIN", "NAME", "NAMESPACE_CODE", "NAMESPACE_ID", "NAMESPACE_VALUE", "NONINTERACTION",
			"NOT_DEFAULT_MACRO", "NO_PADDING", "NUMBER", "OPTOUT", "ORDER", "ORDER_ID", "ORDER_VALUE",
			"ORDINAL", "ORGANIC", "OUTPUT_FORMAT", "PAGE", "PAGE_PATH", "PARTITION", "PIXEL", "PLATFORM",
			"PRICES", "PRIORITY", "PRODUCT", "PRODUCT_ID", "PRODUCT_IDS", "PUSH_AFTER_EVALUATE", "QUANTITY",
			"QUERY_KEY", "REFERRER", "REFERRER_OVERRIDE", "REVENUE", "SAMPLE_RATE", "SEND_HITS_TO_GOOGLE",
			"SERVER_SIDE", "SESSION_CONTROL", "SESSION_COOKIE_TIMEOUT", "SITE_SPEED_SAMPLE_RATE",
			"SOCIAL_ACTION", "SOCIAL_ACTION_TARGET", "SOCIAL_NETWORK", "SOCIAL_USE_DATA_LAYER",
			"STANDARD_INDUSTRIAL_CLASSIFICATION", "STRIP_WWW", "TAG_ID", "TARGET_URL", "TIMING_CATEGORY",
			"TIMING_LABEL", "TIMING_SAMPLE_RATE", "TIMING_VALUE", "TIMING_VAR", "TITLE", "TRACKER_NAME",
			"TRACK_APPVIEW", "TRACK_DATA", "TRACK_EVENT", "TRACK_EXCEPTION", "TRACK_SOCIAL", "TRACK_TIMING",
			"TRACK_TRANSACTION", "TRANSACTION_DATALAYER_MAP", "TRANSACTION_ID",
			"TRANSACTION_ITEM_DATALAYER_MAP", "TRANSACTION_VARIABLE", "TYPE", "UNREPEATABLE", "URL",
			"USER_ID", "USER_VARIABLE", "USE_DATA_LAYER", "USE_HASH", "USE_IFRAME", "USE_IMAGE_TAG",
			"USE_POSTSCRIBE", "VALUE", "VALUE_IN_DOLLARS", "VISITOR_COOKIE_TIMEOUT", "WAIT_FOR_TAGS",
			"WAIT_FOR_TAGS_TIMEOUT", "WIDGET_IDS"
		};

		private static readonly string[] FunctionTypeNames = {
			"ADROLL_SMART_PIXEL", "ADVERTISER_ID", "ADVERTISING_TRACKING_ENABLED", "ADWORDS_CLICK_REFERRER",
			"ADWORDS_CONVERSION", "AJAX_SUBMIT_LISTENER", "APP_ID", "APP_NAME", "APP_VERSION",
			"ARBITRARY_HTML", "ARBITRARY_JAVASCRIPT", "ARBITRARY_PIXEL", "BIZO_INSIGHT", "CLICK_LISTENER",
			"CLICK_TALE_STANDARD", "COMSCORE_MEASUREMENT", "CONFIGURATION_VALUE", "CONSTANT",
			"CONTAINER_VERSION", "CONTAINS", "COOKIE", "CRITEO", "CUSTOM_VAR", "DATA_LAYER_WRITE",
			"DEBUG_MODE", "DEVICE_ID", "DEVICE_NAME", "DEVICE_TYPE", "DOM_ELEMENT", "ELEMENT_TEXT",
			"ENCODE", "ENDS_WITH", "EQUALS", "EVENT", "FLOODLIGHT_COUNTER", "FLOODLIGHT_SALES",
			"FORM_SUBMIT_LISTENER", "FUNCTION_CALL", "GOOGLE_AFFILIATE_NETWORK", "GOOGLE_ANALYTICS",
			"GOOGLE_TAG_MANAGER", "GREATER_EQUALS", "GREATER_THAN", "GTM_VERSION", "HASH",
			"HISTORY_LISTENER", "INSTALL_REFERRER", "JOINER", "JS_ERROR_LISTENER", "JS_GLOBAL", "LANGUAGE",
			"LESS_EQUALS", "LESS_THAN", "LINK_CLICK_LISTENER", "MARIN_SOFTWARE",
			"MEDIA6DEGREES_UNIVERSAL_PIXEL", "MEDIAPLEX_MCT", "MEDIAPLEX_ROI", "MOBILE_ADWORDS_UNIQUE_ID",
			"OS_VERSION", "PLATFORM", "QUANTCAST_MEASUREMENT", "RANDOM", "REFERRER", "REGEX", "REGEX_GROUP",
			"RESOLUTION", "RUNTIME_VERSION", "SDK_VERSION", "SIMPLE_MAP", "SMART_PIXEL", "STARTS_WITH",
			"TARGUS_ADVISOR", "TIME", "TIMER_LISTENER", "TRUSTED_STORES", "TURN_CONVERSION",
			"TURN_DATA_COLLECTION", "UNIVERSAL_ANALYTICS", "URL", "VISUAL_DNA_CONVERSION"
		};

		private static readonly object _lock = new object ();
		private static JavaInstance _serviceManager;

		public static void Load ()
		{
			JavaVm.DefineEnum (Common + "Key", KeyNames);
			JavaVm.DefineEnum (Common + "FunctionType", FunctionTypeNames);

			JavaVm.DefineInterface (Tracking + "Logger");
			JavaVm.DefineEnum (Tracking + "Logger$LogLevel", "VERBOSE", "INFO", "WARNING", "ERROR");
			JavaVm.DefineInterface (Tracking + "ExceptionParser");
			JavaVm.DefineClass (Tracking + "ServiceManager");
			JavaVm.DefineClass (Tracking + "GAServiceManager", Tracking + "ServiceManager")
				.InstanceField ("dispatchPeriod", "I")
				.InstanceField ("forceLocalDispatch", "Z")
				.InstanceField ("localDispatches", "I")
				.Method ("<init>", "()V", (self, a) => {
					self ["dispatchPeriod"] = DefaultDispatchPeriod;
					return null;
				})
				.Method ("getInstance", "()L" + Tracking + "GAServiceManager;", GetServiceManager)
				.Method ("setLocalDispatchPeriod", "(I)V", (self, a) => {
					self ["dispatchPeriod"] = a [0];
					return null;
				})
				.Method ("setForceLocalDispatch", "()V", (self, a) => {
					self ["forceLocalDispatch"] = true;
					return null;
				})
				.Method ("dispatchLocalHits", "()V", DispatchLocalHits);

			JavaVm.DefineInterface (Internal + "IAnalyticsService");
			JavaVm.DefineClass (Internal + "Command");

			JavaVm.DefineClass (Nano + "MessageNano");
			JavaVm.DefineClass (Nano + "ExtendableMessageNano", Nano + "MessageNano")
				.InstanceField ("unknownFieldData", "Ljava/util/List;");
			foreach (string name in new [] { "CodedInputByteBufferNano", "CodedOutputByteBufferNano", "UnknownFieldData", "Extension" })
				JavaVm.DefineClass (Nano + name);
			JavaVm.DefineClass (Nano + "WireFormatNano")
				.StaticField ("EMPTY_BOOLEAN_ARRAY", "[Z", JavaVm.NewArray ("Z", new bool [0]))
				.StaticField ("EMPTY_BOOLEAN_REF_ARRAY", "[Ljava/lang/Boolean;", JavaVm.NewArray ("Ljava/lang/Boolean;", new JavaInstance [0]))
				.StaticField ("EMPTY_BYTES", "[B", JavaVm.NewArray ("B", new byte [0]))
				.StaticField ("EMPTY_BYTES_ARRAY", "[[B", JavaVm.NewArray ("[B", new JavaInstance [0]))
				.StaticField ("EMPTY_DOUBLE_ARRAY", "[D", JavaVm.NewArray ("D", new double [0]))
				.StaticField ("EMPTY_DOUBLE_REF_ARRAY", "[Ljava/lang/Double;", JavaVm.NewArray ("Ljava/lang/Double;", new JavaInstance [0]))
				.StaticField ("EMPTY_FLOAT_ARRAY", "[F", JavaVm.NewArray ("F", new float [0]))
				.StaticField ("EMPTY_FLOAT_REF_ARRAY", "[Ljava/lang/Float;", JavaVm.NewArray ("Ljava/lang/Float;", new JavaInstance [0]))
				.StaticField ("EMPTY_INT_ARRAY", "[I", JavaVm.NewArray ("I", new int [0]))
				.StaticField ("EMPTY_INT_REF_ARRAY", "[Ljava/lang/Integer;", JavaVm.NewArray ("Ljava/lang/Integer;", new JavaInstance [0]))
				.StaticField ("EMPTY_LONG_ARRAY", "[J", JavaVm.NewArray ("J", new long [0]))
				.StaticField ("EMPTY_LONG_REF_ARRAY", "[Ljava/lang/Long;", JavaVm.NewArray ("Ljava/lang/Long;", new JavaInstance [0]))
				.StaticField ("EMPTY_STRING_ARRAY", "[Ljava/lang/String;", JavaVm.NewArray ("Ljava/lang/String;", new JavaInstance [0]))
				.Method ("getTagFieldNumber", "(I)I", (self, a) => (int) a [0] >>> TagTypeBits);
		}

		/// <summary>The one service manager, made on first use.</summary>
		private static object GetServiceManager (JavaInstance self, object[] args)
		{
			lock (_lock) {
				if (_serviceManager == null) {
					var manager = JavaVm.NewObject (JavaVm.FindClass (Tracking + "GAServiceManager"));
					JavaVm.Call (manager, "<init>", "()V");
					_serviceManager = manager;
				}
				return _serviceManager;
			}
		}

		/// <summary>
		/// Sends the hits stored on the device. The stand-in stores none, so a dispatch only counts
		/// itself and ends a forced dispatch.
		/// </summary>
		private static object DispatchLocalHits (JavaInstance self, object[] args)
		{
			lock (_lock) {
				self ["localDispatches"] = (int) self ["localDispatches"] + 1;
				self ["forceLocalDispatch"] = false;
			}
			return null;
		}
	}
}
