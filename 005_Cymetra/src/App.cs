/*
 * Keeps the app's Android context in a static slot read through Current, and ends the app by
 * killing its own process.
 */
using System;

using Android.Content;
using Android.App;
using Android.OS;

namespace Cymetra
{
	public static class App
	{
		#region Private properties

		private static Context _current;

		#endregion

		#region Properties

		public static Context Current {
			get {
				// Reading before anything assigns a context throws, so startup must set Current
				// first.
				if (_current == null) {
					throw new Exception("App.Current has not been set by your application.");
				}
				return _current;
			}
			set {
				_current = value;
			}
		}

		#endregion

		#region Public methods

		public static void Exit ()
		{
			Process.KillProcess (Process.MyPid ());
		}

		#endregion
	}
}
