// Stands in for the Java library that 008_Com binds (the ZBar scanner wrapper): its classes in the Java VM stand-in, over the stand-in camera.
using System;
using Android.Hardware;
using Android.Runtime;

namespace JavaLibraries
{
	/// <summary>
	/// Loaded by the Java VM stand-in for the assembly ZBarBindingLib. The scanner shows the camera's
	/// preview in the given layout and reports through the ZBarWrapperI callback; nothing is drawn in
	/// the stand-in, so the scan screen's texts and sizes are not used.
	/// </summary>
	public static class ZBarWrap
	{
		private const string Wrapper = "com/evrerio/zbarwrap/ZBarWrapper";
		private const string Callback = "com/evrerio/zbarwrap/ZBarWrapperI";

		public static void Load ()
		{
			JavaVm.DefineInterface (Callback);
			JavaVm.DefineClass (Wrapper)
				.InstanceField ("camera", "Landroid/hardware/Camera;")
				.Method ("isCameraAvailable", "(Landroid/content/Context;)Z", (self, a) => Camera.NumberOfCameras > 0)
				.Method ("getCameraInstance", "()Landroid/hardware/Camera;", (self, a) => self ["camera"])
				.Method ("startScanner", "(Landroid/app/Activity;Landroid/widget/RelativeLayout;Ljava/lang/String;Ljava/lang/String;IIIL" + Callback + ";)V", StartScanner)
				.Method ("killScanner", "()V", KillScanner);
		}

		/// <summary>
		/// Opens the camera for a new scan (a running one is stopped first). Without a camera the scan
		/// ends at once: the callback's barcodeCanceled is called.
		/// </summary>
		private static object StartScanner (JavaInstance self, object[] args)
		{
			KillScanner (self, args);
			var camera = Camera.Open ();
			if (camera == null)
				JavaVm.Call ((JavaInstance) args [7], "barcodeCanceled", "()V");
			else
				self ["camera"] = JavaVm.InstanceOf (camera);
			return null;
		}

		/// <summary>Stops the scan and releases the camera.</summary>
		private static object KillScanner (JavaInstance self, object[] args)
		{
			JavaVm.PeerOf<Camera> ((JavaInstance) self ["camera"])?.Release ();
			self ["camera"] = null;
			return null;
		}
	}
}
