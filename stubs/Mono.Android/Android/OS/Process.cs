// Stands in for the Android platform: the app's process.
using Android.Runtime;

namespace Android.OS
{
	public static class Process
	{
		public static int MyPid ()
		{
			return System.Environment.ProcessId;
		}

		/// <summary>Killing the app's own process runs AppRuntime.ExitHandler (by default the program ends).</summary>
		public static void KillProcess (int pid)
		{
			if (pid == MyPid ())
				AppRuntime.ExitHandler ();
			else
				System.Diagnostics.Process.GetProcessById (pid).Kill ();
		}
	}
}
