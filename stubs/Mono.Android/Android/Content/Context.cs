// Stands in for the Android platform: the app's context (services, package, resources, assets, data folder, preferences, activities).
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string PowerService = "power";

		private static readonly PowerManager _powerManager = new PowerManager ();

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case ConnectivityService:
				return new ConnectivityManager ();
			case PowerService:
				return _powerManager;
			default:
				return null;
			}
		}

		/// <summary>The app's Application once the device has created it, else this context.</summary>
		public virtual Context ApplicationContext {
			get { return (Context) AppRuntime.Application ?? this; }
		}

		public virtual PackageManager PackageManager {
			get { return new PackageManager (); }
		}

		public virtual string PackageName {
			get { return AppRuntime.PackageName; }
		}

		public virtual Resources Resources {
			get { return new Resources (); }
		}

		public virtual AssetManager Assets {
			get { return new AssetManager (); }
		}

		public virtual Java.IO.File FilesDir {
			get { return DataFolder ("files"); }
		}

		public virtual Java.IO.File CacheDir {
			get { return DataFolder ("cache"); }
		}

		public virtual Java.IO.File GetExternalFilesDir (string type)
		{
			return DataFolder (string.IsNullOrEmpty (type) ? "external" : Path.Combine ("external", type));
		}

		/// <summary>Read afresh from &lt;data folder&gt;/shared_prefs/&lt;name&gt;.xml on every call.</summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return new SharedPreferences (Path.Combine (AppRuntime.DataDirectory, "shared_prefs", name + ".xml"));
		}

		/// <summary>The receiver gets OnReceive on the UI thread when a matching broadcast happens; returns null (no sticky intents).</summary>
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			Broadcasts.Register (this, receiver, filter);
			return null;
		}

		public virtual void StartActivity (Intent intent)
		{
			Activity.Launch (intent, null, -1);
		}

		private static Java.IO.File DataFolder (string name)
		{
			string path = Path.Combine (AppRuntime.DataDirectory, name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}
}
