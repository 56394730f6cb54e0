// Stands in for the Android platform: activities and their stack (started by type on the UI thread, lifecycle told to the Application's callbacks, results on Finish).
using System;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	/// <summary>
	/// Each activity is made by type from a task queued on the main looper and gets OnCreate with a
	/// null bundle, then OnResume; unlike Android, no OnStart comes between them.
	/// </summary>
	public class Activity : Context
	{
		private readonly FrameLayout _content;
		private Activity _caller;
		private int _requestCode = -1;
		private Result _resultCode = Result.Canceled;
		private Intent _resultData;
		private bool _resumed;

		public Activity ()
		{
			_content = new FrameLayout (this) { Id = Android.Resource.Id.Content };
		}

		public Intent Intent { get; set; }

		public string Title { get; set; }

		public bool IsFinishing { get; private set; }

		public Application Application {
			get { return AppRuntime.Application; }
		}

		public LayoutInflater LayoutInflater {
			get { return LayoutInflater.From (this); }
		}

		protected internal virtual void OnCreate (Bundle savedInstanceState)
		{
			Tell (c => c.OnActivityCreated (this, savedInstanceState));
		}

		protected internal virtual void OnResume ()
		{
			Tell (c => c.OnActivityResumed (this));
		}

		protected internal virtual void OnPause ()
		{
			Tell (c => c.OnActivityPaused (this));
		}

		protected internal virtual void OnStop ()
		{
			Tell (c => c.OnActivityStopped (this));
		}

		protected internal virtual void OnDestroy ()
		{
			Tell (c => c.OnActivityDestroyed (this));
		}

		// Tells the Application's lifecycle callbacks, as the base lifecycle methods do on Android.
		private static void Tell (Action<Application.IActivityLifecycleCallbacks> call)
		{
			var app = AppRuntime.Application;
			if (app != null)
				foreach (var callback in app.LifecycleCallbacks)
					call (callback);
		}

		/// <summary>Called when SetContentView has replaced the content.</summary>
		public virtual void OnContentChanged ()
		{
		}

		protected internal virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void SetContentView (int layoutResID)
		{
			_content.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, _content, true);
			OnContentChanged ();
		}

		/// <summary>Searches the content; Android.Resource.Id.Content gives the content frame itself.</summary>
		public View FindViewById (int id)
		{
			return _content.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T) FindViewById (id);
		}

		public void RunOnUiThread (Action action)
		{
			if (Looper.MainLooper.IsCurrentThread)
				action ();
			else
				Looper.MainLooper.Enqueue (action, 0);
		}

		public void SetResult (Result resultCode)
		{
			SetResult (resultCode, null);
		}

		public void SetResult (Result resultCode, Intent data)
		{
			_resultCode = resultCode;
			_resultData = data;
		}

		public override void StartActivity (Intent intent)
		{
			Launch (intent, null, -1);
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode)
		{
			Launch (intent, this, requestCode);
		}

		/// <summary>Closes the activity on the UI thread; the caller gets OnActivityResult, then OnResume.</summary>
		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Looper.MainLooper.Enqueue (Close, 0);
		}

		internal static void Launch (Intent intent, Activity caller, int requestCode)
		{
			// An intent with no component type opens nothing here and is only handed to
			// AppRuntime.AddIntent as text, whereas Android resolves it to another app's activity
			// or throws ActivityNotFoundException.
			if (intent.ComponentType == null) {
				// Another app's activity (dialer, mail, browser): the device reports the intent.
				AppRuntime.AddIntent (intent.ToString ());
				return;
			}
			Looper.MainLooper.Enqueue (() => Open (intent, caller, requestCode), 0);
		}

		private static void Open (Intent intent, Activity caller, int requestCode)
		{
			var type = intent.ComponentType;
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			activity._caller = caller;
			activity._requestCode = requestCode;
			activity.Title = DefaultTitle (type);

			var previous = AppRuntime.CurrentActivity;
			// The old activity is paused and stopped before the new one is created, whereas
			// Android stops it only after the new activity has resumed.
			if (previous != null && previous._resumed) {
				previous._resumed = false;
				previous.OnPause ();
				previous.OnStop ();
			}
			AppRuntime.AddActivity (activity);
			activity.OnCreate (null);
			if (!activity.IsFinishing) {
				activity._resumed = true;
				activity.OnResume ();
			}
		}

		private void Close ()
		{
			bool wasOnTop = AppRuntime.CurrentActivity == this;
			if (_resumed) {
				_resumed = false;
				OnPause ();
			}
			if (wasOnTop)
				OnStop ();
			AppRuntime.RemoveActivity (this);
			foreach (var dialog in AppRuntime.Dialogs)
				if (dialog.Context == this)
					dialog.Dismiss ();

			if (_caller != null && _requestCode >= 0)
				_caller.OnActivityResult (_requestCode, _resultCode, _resultData);
			var top = AppRuntime.CurrentActivity;
			if (wasOnTop && top != null && !top._resumed && !top.IsFinishing) {
				top._resumed = true;
				top.OnResume ();
			}
			OnDestroy ();
		}

		private static string DefaultTitle (Type type)
		{
			var attribute = type.GetCustomAttribute<ActivityAttribute> ();
			if (attribute != null && attribute.Label != null)
				return AppRuntime.Resources.ResolveString (attribute.Label);
			return AppRuntime.ApplicationLabel;
		}
	}
}
