using Android.OS;
using AndroidHost;
using Xunit;

namespace Folio.Tests
{
	[CollectionDefinition ("Device", DisableParallelization = true)]
	public class DeviceCollection
	{
	}

	/// <summary>
	/// Runs the app on the device stand-in, as a user would through the console.
	/// </summary>
	[Collection ("Device")]
	public class DeviceTests
	{
		[Fact]
		public void TheLauncherScreenShowsAndAnAlertIsPressedAway ()
		{
			var device = new Device (typeof (folio_android.MyApp).Assembly);
			Assert.Null (device.Start ());
			string screen = device.Screen ();
			Assert.Contains ("== Folio ==", screen);
			Assert.Contains ("TextView #splash_title \"Folio\"", screen);

			int pressed = 0;
			new Handler (Looper.MainLooper).Post (() => Cymetra.MessageBox.Alert ("Hello", "Press OK to close.", result => pressed = result));
			Assert.True (Looper.MainLooper.WaitForIdle (5000));
			screen = device.Screen ();
			Assert.Contains ("-- dialog: Hello --", screen);
			Assert.Contains ("buttons: [OK]", screen);

			Assert.Null (device.Execute ("press OK"));
			Assert.Equal (1, pressed);
			Assert.DoesNotContain ("dialog", device.Screen ());

			Assert.StartsWith ("error:", device.Execute ("tap no_such_view"));
			Assert.Null (device.Execute ("back"));
			Assert.False (device.IsRunning);
		}

		[Fact]
		public void AnUnreachableServerIsReportedToTheUser ()
		{
			var device = new Device (typeof (folio_android.MyApp).Assembly);
			Assert.Null (device.Start ());

			bool available = true;
			new Handler (Looper.MainLooper).Post (() => available = Cymetra.Network.Availability.IsServerAvailable ("http://127.0.0.2:1/", false, "sync"));
			Assert.True (Looper.MainLooper.WaitForIdle (10000));

			Assert.False (available);
			Assert.Contains ("connection to sync.", device.Screen ());
			Assert.Null (device.Execute ("press OK"));
			device.Execute ("back");
		}
	}
}
