// Stands in for the Android platform: the app's Application, created once by the device before any activity; it hears of each activity's lifecycle.
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public class Application : Context
	{
		private readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks> ();

		/// <summary>
		/// On Android the app's process has its own storage as its personal folder
		/// (Environment.SpecialFolder.Personal); here the home folder becomes the data folder, whose
		/// Documents folder .NET then gives as Personal.
		/// </summary>
		public Application ()
		{
			string data = AppRuntime.DataDirectory;
			Directory.CreateDirectory (Path.Combine (data, "Documents"));
			System.Environment.SetEnvironmentVariable ("HOME", data);
		}

		public virtual void OnCreate ()
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (_callbacks)
				_callbacks.Add (callback);
		}

		/// <summary>The registered callbacks, for the activities to tell (the device models no start or saved state, so those two are never called).</summary>
		internal IActivityLifecycleCallbacks[] LifecycleCallbacks {
			get {
				lock (_callbacks)
					return _callbacks.ToArray ();
			}
		}

		public interface IActivityLifecycleCallbacks
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);

			void OnActivityStarted (Activity activity);

			void OnActivityResumed (Activity activity);

			void OnActivityPaused (Activity activity);

			void OnActivityStopped (Activity activity);

			void OnActivitySaveInstanceState (Activity activity, Bundle outState);

			void OnActivityDestroyed (Activity activity);
		}
	}
}
