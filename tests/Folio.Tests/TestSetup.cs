using System;
using System.IO;
using System.Runtime.CompilerServices;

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
	}
}
