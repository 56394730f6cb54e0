using AndroidHost;
using Xunit;

namespace Folio.Tests
{
	[CollectionDefinition ("Device", DisableParallelization = true)]
	public class DeviceCollection
	{
	}

	/// <summary>
	/// The device stand-in, as a user works it through the console, in this process; the app's
	/// start runs once per process, so StartTests start it in processes of their own.
	/// </summary>
	[Collection ("Device")]
	public class DeviceTests
	{
		[Fact]
		public void AnUnreachableServerIsReportedToTheUser ()
		{
			var device = new Device (typeof (folio_android.MyApp).Assembly);

			bool available = true;
			TestSetup.OnUi (() => available = Cymetra.Network.Availability.IsServerAvailable ("http://127.0.0.2:1/", false, "sync"));

			Assert.False (available);
			Assert.Contains ("connection to sync.", device.Screen ());
			Assert.Null (device.Execute ("press OK"));
		}
	}
}
