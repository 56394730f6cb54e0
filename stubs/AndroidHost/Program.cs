// The device stand-in: runs the Android app on this console (the commands are listed on Device).
using System;
using AndroidHost;

// --telephony gives the device a phone line.
if (Array.IndexOf (args, "--telephony") >= 0)
	Android.Content.PM.PackageManager.SystemFeatures.Add (Android.Content.PM.PackageManager.FeatureTelephony);
var device = new Device (Device.FindApp ());
Report (device.Start ());
Console.Write (device.Screen ());

string line;
while (device.IsRunning && (line = Console.ReadLine ()) != null) {
	line = line.Trim ();
	if (line.Length == 0)
		continue;
	if (Console.IsInputRedirected)
		Console.WriteLine ("> " + line);
	if (line == "quit")
		break;
	Report (device.Execute (line));
	Console.Write (device.Screen ());
}
if (!device.IsRunning)
	Console.WriteLine ("(the app has closed)");

static void Report (string messages)
{
	if (messages != null)
		Console.WriteLine (messages);
}
