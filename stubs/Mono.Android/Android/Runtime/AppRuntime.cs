// Stands in for the Android platform: what the system keeps for the running app (its files, data folder, activities, dialogs, toasts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;

namespace Android.Runtime
{
	/// <summary>
	/// Stand-in only (Android has no such class): the app's files next to the program, its data
	/// folder, its Application, activity stack and open dialogs, for the device host and tests.
	/// </summary>
	public static class AppRuntime
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		private static readonly object _lock = new object ();
		private static readonly List<Activity> _activities = new List<Activity> ();
		private static readonly List<Dialog> _dialogs = new List<Dialog> ();
		private static readonly List<string> _toasts = new List<string> ();
		private static readonly List<string> _intents = new List<string> ();
		private static string _appDirectory;
		private static XElement _manifest;
		private static ResourceTable _resources;

		/// <summary>
		/// Where the app's AndroidManifest.xml, R.txt, Resources/ and Assets/ were copied by its build;
		/// the program's own folder unless set.
		/// </summary>
		public static string AppDirectory {
			get { return _appDirectory ?? AppContext.BaseDirectory; }
			set {
				lock (_lock) {
					_appDirectory = value;
					_manifest = null;
					_resources = null;
				}
			}
		}

		/// <summary>
		/// The app's private storage: $FOLIO_DATA_DIR, else ~/.folio-device/&lt;package name&gt;.
		/// </summary>
		public static string DataDirectory {
			get {
				// Fixed at first use: the Application then makes it the process's home folder.
				if (_dataDirectory == null) {
					string dir = Environment.GetEnvironmentVariable ("FOLIO_DATA_DIR");
					if (string.IsNullOrEmpty (dir))
						dir = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".folio-device", PackageName);
					_dataDirectory = dir;
				}
				Directory.CreateDirectory (_dataDirectory);
				return _dataDirectory;
			}
		}

		private static string _dataDirectory;

		public static string PackageName {
			get { return (string) Manifest.Attribute ("package") ?? "app"; }
		}

		public static string VersionName {
			get { return (string) Manifest.Attribute (AndroidNs + "versionName") ?? "1.0"; }
		}

		/// <summary>The application's label from the manifest, with @string/ references resolved.</summary>
		public static string ApplicationLabel {
			get {
				var app = Manifest.Element ("application");
				string label = app == null ? null : (string) app.Attribute (AndroidNs + "label");
				return label == null ? PackageName : Resources.ResolveString (label);
			}
		}

		/// <summary>The app's Application object, once the device has created it.</summary>
		public static Application Application { get; set; }

		/// <summary>The activity stack, bottom first; the last one is on screen.</summary>
		public static IReadOnlyList<Activity> Activities {
			get {
				lock (_lock)
					return _activities.ToArray ();
			}
		}

		public static Activity CurrentActivity {
			get {
				lock (_lock)
					return _activities.Count == 0 ? null : _activities [_activities.Count - 1];
			}
		}

		/// <summary>The dialogs on screen, oldest first; the last one is on top.</summary>
		public static IReadOnlyList<Dialog> Dialogs {
			get {
				lock (_lock)
					return _dialogs.ToArray ();
			}
		}

		/// <summary>The toast messages shown since the last call, oldest first.</summary>
		public static string[] TakeToasts ()
		{
			lock (_lock) {
				var toasts = _toasts.ToArray ();
				_toasts.Clear ();
				return toasts;
			}
		}

		/// <summary>What killing the app's own process does; ends the program unless replaced.</summary>
		public static Action ExitHandler { get; set; } = () => Environment.Exit (0);

		/// <summary>Forgets the running app (activities, dialogs, Application, cached files) for a fresh start.</summary>
		public static void Reset ()
		{
			lock (_lock) {
				_activities.Clear ();
				_dialogs.Clear ();
				_toasts.Clear ();
				_manifest = null;
				_resources = null;
				Application = null;
			}
		}

		internal static ResourceTable Resources {
			get {
				lock (_lock)
					return _resources ?? (_resources = new ResourceTable (AppDirectory));
			}
		}

		private static XElement Manifest {
			get {
				lock (_lock) {
					if (_manifest == null) {
						string path = Path.Combine (AppDirectory, "AndroidManifest.xml");
						_manifest = File.Exists (path) ? XDocument.Load (path).Root : new XElement ("manifest");
					}
					return _manifest;
				}
			}
		}

		internal static void AddActivity (Activity activity)
		{
			lock (_lock)
				_activities.Add (activity);
		}

		internal static void RemoveActivity (Activity activity)
		{
			lock (_lock)
				_activities.Remove (activity);
		}

		internal static bool AddDialog (Dialog dialog)
		{
			lock (_lock) {
				if (_dialogs.Contains (dialog))
					return false;
				_dialogs.Add (dialog);
				return true;
			}
		}

		internal static bool RemoveDialog (Dialog dialog)
		{
			lock (_lock)
				return _dialogs.Remove (dialog);
		}

		/// <summary>The intents for other apps (dialer, mail, browser) started since the last call, oldest first.</summary>
		public static string[] TakeIntents ()
		{
			lock (_lock) {
				var intents = _intents.ToArray ();
				_intents.Clear ();
				return intents;
			}
		}

		internal static void AddIntent (string intent)
		{
			lock (_lock)
				_intents.Add (intent);
		}

		internal static void AddToast (string text)
		{
			lock (_lock)
				_toasts.Add (text);
		}

		internal static bool IsShowing (Dialog dialog)
		{
			lock (_lock)
				return _dialogs.Contains (dialog);
		}
	}
}
