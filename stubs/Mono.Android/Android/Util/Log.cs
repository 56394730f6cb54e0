// Stands in for the Android platform: the system log, appended to <data folder>/log.txt (stdout is the device's screen).
using System;
using System.IO;
using Android.Runtime;

namespace Android.Util
{
	public static class Log
	{
		private static readonly object _lock = new object ();

		public static int Debug (string tag, string msg)
		{
			string line = string.Format ("{0:yyyy-MM-dd HH:mm:ss.fff} D/{1}: {2}{3}", DateTime.Now, tag, msg, Environment.NewLine);
			try {
				lock (_lock)
					File.AppendAllText (Path.Combine (AppRuntime.DataDirectory, "log.txt"), line);
			} catch (Exception) {
				Console.Error.Write (line);
			}
			return line.Length;
		}
	}
}
