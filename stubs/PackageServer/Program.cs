// Replaces the outside package server that the app's content packages come from (a NuGet v2 OData
// feed server): a small working server of its own that serves a folder of packages on 127.0.0.1
// and takes pushes that carry its API key. See Server.cs.
using System;
using System.IO;

using Microsoft.Extensions.Configuration;

namespace PackageServer
{
	/// <summary>
	/// Settings, each from the command line (--port 80) or else the environment (PACKAGESERVER_PORT):
	/// port (default 80, the port of the app's Config.xml server), folder (default
	/// ~/.folio-packages), apikey (default folio-api-key) and sample (a package source folder
	/// packed into the folder at start unless that version is there; default the sample shell
	/// package next to the program, empty for none).
	/// </summary>
	public static class Program
	{
		public static void Main (string[] args)
		{
			var config = new ConfigurationBuilder ().AddEnvironmentVariables ("PACKAGESERVER_").AddCommandLine (args).Build ();
			int port = int.Parse (config ["port"] ?? "80");
			string folder = config ["folder"] ?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".folio-packages");
			string apiKey = config ["apikey"] ?? "folio-api-key";
			string sample = config ["sample"] ?? Path.Combine (AppContext.BaseDirectory, "sample");

			using (var server = new Server (folder, apiKey)) {
				server.Start (port);
				if (sample.Length > 0) {
					Console.WriteLine ("Sample package: {0}", server.PackFolder (sample));
				}
				Console.WriteLine ("Package server on {0}, serving {1}", server.Url, Path.GetFullPath (folder));
				server.WaitForShutdown ();
			}
		}
	}
}
