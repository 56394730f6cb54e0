using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Points the device's data folder at a fresh temporary folder and gives Cymetra an app
	/// context before any test runs.
	/// </summary>
	static class TestSetup
	{
		public static readonly string DataDir = Path.Combine (Path.GetTempPath (), "folio-tests-" + Guid.NewGuid ().ToString ("N"));

		[ModuleInitializer]
		internal static void Init ()
		{
			Directory.CreateDirectory (DataDir);
			Environment.SetEnvironmentVariable ("FOLIO_DATA_DIR", DataDir);
			Cymetra.App.Current = new Android.App.Application ();
		}

		/// <summary>
		/// Runs the action on the UI thread and waits until that thread is idle.
		/// </summary>
		internal static void OnUi (Action action)
		{
			new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (action);
			Assert.True (Android.OS.Looper.MainLooper.WaitForIdle (10000));
		}
	}
}
