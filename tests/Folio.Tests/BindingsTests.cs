/*
 * Checks the Java bindings through their public members: enum constants by name and ordinal, a
 * settable static field, a wire-tag helper, and the barcode scanner's camera checks. Each test
 * that changes a static value, such as the Value field or the camera count, restores it in a
 * finally block.
 */
using Android.App;
using Android.Hardware;
using Android.Widget;
using Com.Evrerio.Zbarwrap;
using Com.Google.Analytics.Containertag.Common;
using Com.Google.Tagmanager.Protobuf.Nano;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// The Java bindings (002 analytics and tag manager, 008 barcode scanner) over the Java VM stand-in.
	/// </summary>
	public class BindingsTests
	{
		[Fact]
		public void ValueOfAConstantsNameGivesItBack ()
		{
			Key key = Key.WidgetIds;
			string name = ((Java.Lang.Enum) key).Name ();
			Assert.Equal ("WIDGET_IDS", name);
			Assert.Same (key, Key.WidgetIds);
			Assert.NotSame (key, Key.Activity);
			Assert.Same (key, Key.ValueOf (name));
			// Values() is indexed by Ordinal(), so each constant sits at its own ordinal.
			Assert.Same (key, Key.Values () [((Java.Lang.Enum) key).Ordinal ()]);

			var e = Assert.ThrowsAny<Java.Lang.Throwable> (() => Key.ValueOf ("NO_SUCH_KEY"));
			Assert.Contains ("NO_SUCH_KEY", e.Message);
		}

		[Fact]
		public void ASetFieldReadsBack ()
		{
			Key value = Key.Value;
			try {
				Key.Value = Key.Priority;
				Assert.Same (Key.Priority, Key.Value);
				// ValueOf still finds the VALUE constant by its name after the field was
				// reassigned.
				Assert.Same (value, Key.ValueOf ("VALUE"));
			} finally {
				Key.Value = value;
			}
		}

		[Fact]
		public void AWireFormatTagGivesItsFieldNumber ()
		{
			// A tag is the field number shifted left three bits over the wire type, so (5 << 3) |
			// 2 gives back 5. For -1, the 29 bits left after the shift are all ones, 0x1FFFFFFF.
			Assert.Equal (5, WireFormatNano.GetTagFieldNumber ((5 << 3) | 2));
			Assert.Equal (0x1FFFFFFF, WireFormatNano.GetTagFieldNumber (-1));
			Assert.Empty (WireFormatNano.EmptyIntArray);
		}

		[Fact]
		public void TheScannerHasNoCameraUntilOneIsGiven ()
		{
			var activity = new Activity ();
			var layout = new RelativeLayout (activity);
			var callback = new ScanCallback ();
			var scanner = new ZBarWrapper ();

			Assert.False (ZBarWrapper.IsCameraAvailable (activity));
			// With no camera, the scanner cancels at once through the callback and keeps no
			// camera.
			scanner.StartScanner (activity, layout, "Scan", "Cancel", 0, 0, 0, callback);
			Assert.Equal (1, callback.Canceled);
			Assert.Null (scanner.CameraInstance);

			Camera.NumberOfCameras = 1;
			try {
				Assert.True (ZBarWrapper.IsCameraAvailable (activity));
				scanner.StartScanner (activity, layout, "Scan", "Cancel", 0, 0, 0, callback);
				// Canceled stays at 1, so with a camera the second start does not cancel.
				Assert.Equal (1, callback.Canceled);
				Assert.NotNull (scanner.CameraInstance);
				Assert.Same (scanner.CameraInstance, scanner.CameraInstance);
				// KillScanner drops the camera instance that the start created.
				scanner.KillScanner ();
				Assert.Null (scanner.CameraInstance);
			} finally {
				Camera.NumberOfCameras = 0;
			}
		}

		private class ScanCallback : Java.Lang.Object, IZBarWrapperI
		{
			public int Canceled;

			public void BarcodeCanceled ()
			{
				Canceled++;
			}

			public void BarcodeRead (string p0)
			{
			}
		}
	}
}
