/*
 * Tests the Cymetra helpers one at a time: settings saved to a preferences file, push
 * registration, handing work from a worker thread to the UI thread, timers, the processing pool, a
 * case-insensitive dictionary that goes through XML, version parsing and input validation. The
 * class is in the Device collection, so it does not run in parallel with the other device tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Cymetra;
using Cymetra.Validation;
using Xunit;

namespace Folio.Tests
{
	[Collection ("Device")]
	public class CymetraHelpersTests
	{
		[Fact]
		public void SettingsKeepValuesInThePreferencesFile ()
		{
			Settings.SetString ("tests.theme", "dark");
			Settings.SetInt ("tests.timeout", 45);
			Settings.SetBool ("tests.kiosk", true);

			Assert.Equal ("dark", Settings.GetString ("tests.theme", ""));
			Assert.Equal (45, Settings.GetInt ("tests.timeout", 30));
			Assert.True (Settings.GetBool ("tests.kiosk", false));
			Assert.Equal (30, Settings.GetInt ("tests.unset", 30));
			// After settings are written, some XML file exists under the data folder.
			Assert.True (Directory.EnumerateFiles (TestSetup.DataDir, "*.xml", SearchOption.AllDirectories).Any ());
		}

		[Fact]
		public void DeviceRegistrationReportsOnlyANewToken ()
		{
			var results = new List<bool> ();
			var token = new DeviceToken ();
			// The first call reports true for the new token; the second call, with the same token,
			// reports false.
			PushNotifications.EnsureDeviceRegistration (token, results.Add);
			PushNotifications.EnsureDeviceRegistration (token, results.Add);

			Assert.Equal (new[] { true, false }, results);
			Assert.Equal (token.ToString (), PushNotifications.CurrentDeviceToken);
		}

		[Fact]
		public void WorkerRunsBeforeItsCompletionOnTheUiThread ()
		{
			var order = new List<string> ();
			var done = new ManualResetEventSlim ();
			Thread uiThread = null;
			// Records the UI thread so that the completion callback can be compared against it.
			Threading.InvokeOnMainThread (() => uiThread = Thread.CurrentThread);
			Threading.InvokeOnWorkerThread (() => {
				lock (order) order.Add ("work");
			}, () => {
				lock (order) order.Add (Thread.CurrentThread == uiThread ? "done on ui" : "done elsewhere");
				done.Set ();
			});

			Assert.True (done.Wait (5000));
			Assert.Equal (new[] { "work", "done on ui" }, order);
		}

		[Fact]
		public void TimerFiresOnceUnlessInvalidated ()
		{
			int fired = 0, cancelled = 0;
			var timer = new Cymetra.Timer (0, () => Interlocked.Increment (ref fired));
			var stopped = new Cymetra.Timer (1, () => Interlocked.Increment (ref cancelled));
			// The invalidated timer does not fire during the wait, while the timer with delay 0
			// fires exactly once.
			stopped.Invalidate ();
			Thread.Sleep (1500);

			Assert.Equal (1, fired);
			Assert.Equal (0, cancelled);
			timer.Dispose ();
		}

		[Fact]
		public void PoolRunsEveryJobAndRethrowsAFailure ()
		{
			var pool = new ProcessingPool<int> (3);
			int sum = 0;
			foreach (var n in Enumerable.Range (1, 10)) {
				pool.AddJob (n, x => Interlocked.Add (ref sum, x));
			}
			pool.ProcessJobs ();
			// The jobs 1 to 10 sum to 55.
			Assert.Equal (55, sum);

			pool.AddJob (1, x => { throw new InvalidOperationException ("bad page"); });
			pool.AddJob (2, x => Interlocked.Add (ref sum, x));
			var ex = Assert.Throws<InvalidOperationException> (() => pool.ProcessJobs ());
			Assert.Equal ("bad page", ex.Message);
			// 55 + 2 = 57: the job after the failing one still ran, and the first ten jobs were
			// not run again.
			Assert.Equal (57, sum);
		}

		[Fact]
		public void CaseInsensitiveDictionaryRoundTripsThroughXml ()
		{
			var updates = new SerializableDictionaryWithCaseInsensitiveStringKey<string> ();
			updates ["Shell"] = "1.2.0";
			updates ["Content"] = "3.0.1";
			var serializer = new XmlSerializer (updates.GetType ());
			var writer = new StringWriter ();
			serializer.Serialize (writer, updates);

			var read = (SerializableDictionaryWithCaseInsensitiveStringKey<string>)serializer.Deserialize (new StringReader (writer.ToString ()));
			Assert.Equal (2, read.Count);
			// A lookup in different case after the round trip shows that the keys are still
			// compared without case.
			Assert.Equal ("1.2.0", read ["SHELL"]);
		}

		[Fact]
		public void VersionPartsDefaultToZero ()
		{
			var version = new VersionInfo ("7.3");
			// A missing build part is read as 0.
			Assert.Equal (new[] { 7, 3, 0 }, new[] { version.Major, version.Minor, version.Build });
			// FromAppBundle reads the app's own version, whose major part is 1 here.
			Assert.Equal (1, VersionInfo.FromAppBundle ().Major);
		}

		[Fact]
		public void InputChecksThrowTheirMessage ()
		{
			var values = new Dictionary<string, string> { { "email-subject", " " } };
			Assert.Equal ("Must include key 'email-recipients'.", Assert.Throws<ValidationException> (() => Input.ValidateDictionaryHasKey (values, "email-recipients", "Must include key '{0}'.")).Message);
			Assert.Throws<ValidationException> (() => Input.ValidateStringNullOrNotEmpty (values ["email-subject"], "Subject is required"));
			Assert.Throws<ValidationException> (() => Input.ValidateStringAsEmail ("someone@", "invalid"));
			// Spaces around the address are accepted, but two addresses separated by a comma are
			// not one address.
			Input.ValidateStringAsEmail (" someone@example.com ", "invalid");
			Assert.False (EmailAddress.TryValidate ("a@b.com, c@d.com"));
		}
	}
}
