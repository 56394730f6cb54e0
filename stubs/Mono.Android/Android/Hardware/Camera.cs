// Stands in for the Android platform: the device's cameras; the stand-in device has none unless a caller gives it some.
using System;
using Android.Runtime;

namespace Android.Hardware
{
	public class Camera : Java.Lang.Object
	{
		private static readonly object _lock = new object ();
		private static int _numberOfCameras;
		private static Camera _open;

		private Camera ()
		{
		}

		/// <summary>
		/// How many cameras the device has; none unless set. The setter is stand-in only (Android has no
		/// such call): a test or host gives the device its cameras with it.
		/// </summary>
		public static int NumberOfCameras {
			get {
				lock (_lock)
					return _numberOfCameras;
			}
			set {
				lock (_lock)
					_numberOfCameras = value;
			}
		}

		/// <summary>The first camera, or null when the device has none; fails while another user holds it.</summary>
		public static Camera Open ()
		{
			lock (_lock) {
				if (_numberOfCameras == 0)
					return null;
				if (_open != null)
					throw JavaVm.Throw ("java/lang/RuntimeException", "Fail to connect to camera service");
				return _open = new Camera ();
			}
		}

		/// <summary>Gives the camera back so that it can be opened again.</summary>
		public void Release ()
		{
			lock (_lock) {
				if (_open == this)
					_open = null;
			}
		}
	}
}
