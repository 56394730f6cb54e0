using System;
using Android.App;
using Android.Hardware;
using Android.Widget;
using Com.Evrerio.Zbarwrap;

namespace ZBarExample
{
	/// <summary>
	/// Starts and stops a scan with the barcode scanner binding on the stand-in device, which has no
	/// camera unless the argument --camera gives it one.
	/// </summary>
	static class Program
	{
		static void Main (string[] args)
		{
			if (Array.IndexOf (args, "--camera") >= 0)
				Camera.NumberOfCameras = 1;
			var activity = new Activity ();
			var layout = new RelativeLayout (activity);
			Console.WriteLine ("camera available: {0}", ZBarWrapper.IsCameraAvailable (activity));

			var scanner = new ZBarWrapper ();
			scanner.StartScanner (activity, layout, "Scan a barcode", "Cancel", 0, 0, 0, new ScanCallback ());
			Console.WriteLine ("scanning with the camera: {0}", scanner.CameraInstance != null);
			scanner.KillScanner ();
			Console.WriteLine ("camera after KillScanner: {0}", scanner.CameraInstance != null);
		}

		class ScanCallback : Java.Lang.Object, IZBarWrapperI
		{
			public void BarcodeCanceled ()
			{
				Console.WriteLine ("scan canceled");
			}

			public void BarcodeRead (string p0)
			{
				Console.WriteLine ("barcode read: {0}", p0);
			}
		}
	}
}
