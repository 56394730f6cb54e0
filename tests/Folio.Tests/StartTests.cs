using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// The app on the device stand-in in a process of its own, as `dotnet run --project
	/// stubs/AndroidHost` runs it. Android makes the Application once per process and Folio's start
	/// (AppManager.ConfigureApplication) runs once per process too, so each start of the app is a
	/// new process. The data folder is the device's and stays from one start to the next; a start
	/// reads the user's actions, one a line.
	/// </summary>
	sealed class AppProcess : IDisposable
	{
		const int TimeoutMs = 60000;

		public readonly string DataDir = TestServer.NewFolder ();
		/// <summary>The device's command-line arguments, such as --telephony.</summary>
		public readonly List<string> Arguments = new List<string> ();
		readonly StringBuilder _output = new StringBuilder ();
		Process _process;
		int _mark;

		// The dotnet that runs the tests, else the one on the path.
		static string Dotnet {
			get {
				string path = Environment.ProcessPath;
				if (path != null && Path.GetFileNameWithoutExtension (path) == "dotnet")
					return path;
				return Environment.GetEnvironmentVariable ("DOTNET_HOST_PATH") ?? "dotnet";
			}
		}

		public string PackagesFolder {
			get { return Path.Combine (DataDir, "files", "packages"); }
		}

		/// <summary>
		/// Sets the app's PackageServerUrl setting, as on a device set up for that server.
		/// </summary>
		public void SetServer (string url)
		{
			Directory.CreateDirectory (Path.Combine (DataDir, "shared_prefs"));
			new XElement ("map", new XElement ("string", new XAttribute ("name", "PackageServerUrl"), url))
				.Save (Path.Combine (DataDir, "shared_prefs", "com.cyvetix.folio_preferences.xml"));
		}

		/// <summary>
		/// Starts the device with the app built next to the tests, or the one in appDir.
		/// </summary>
		public void Start (string appDir = null)
		{
			lock (_output) {
				_output.Clear ();
				_mark = 0;
			}
			var info = new ProcessStartInfo (Dotnet) {
				WorkingDirectory = DataDir,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				UseShellExecute = false
			};
			info.ArgumentList.Add (Path.Combine (appDir ?? AppContext.BaseDirectory, "AndroidHost.dll"));
			foreach (string argument in Arguments)
				info.ArgumentList.Add (argument);
			info.Environment ["FOLIO_DATA_DIR"] = DataDir;
			_process = Process.Start (info);
			_process.OutputDataReceived += (sender, e) => {
				lock (_output) {
					_output.Append (e.Data).Append ('\n');
					System.Threading.Monitor.PulseAll (_output);
				}
			};
			_process.ErrorDataReceived += (sender, e) => { };
			_process.BeginOutputReadLine ();
			_process.BeginErrorReadLine ();
		}

		/// <summary>
		/// Types an action; WaitFor then looks at what follows it.
		/// </summary>
		public void Send (string action)
		{
			lock (_output)
				_mark = _output.Length;
			_process.StandardInput.WriteLine (action);
			_process.StandardInput.Flush ();
		}

		/// <summary>
		/// The output since the last action once it holds the text and the rest of its screen
		/// (a screen ends in an empty line).
		/// </summary>
		public string WaitFor (string text)
		{
			var clock = Stopwatch.StartNew ();
			lock (_output) {
				while (true) {
					string since = _output.ToString (_mark, _output.Length - _mark);
					int at = since.IndexOf (text, StringComparison.Ordinal);
					if (at >= 0 && since.IndexOf ("\n\n", at, StringComparison.Ordinal) >= 0)
						return since;
					if (clock.ElapsedMilliseconds > TimeoutMs)
						throw new TimeoutException ("No '" + text + "' in:\n" + _output);
					System.Threading.Monitor.Wait (_output, 100);
				}
			}
		}

		/// <summary>
		/// Types quit (unless the app has closed) and gives all the output.
		/// </summary>
		public string Quit ()
		{
			try {
				_process.StandardInput.WriteLine ("quit");
				_process.StandardInput.Close ();
			} catch (IOException) {
				// The app closed and the device with it.
			}
			Assert.True (_process.WaitForExit (TimeoutMs), "the device did not end");
			_process.WaitForExit ();
			lock (_output)
				return _output.ToString ();
		}

		/// <summary>
		/// Starts the app, types the actions and quit, and gives all the output.
		/// </summary>
		public string Run (params string[] actions)
		{
			Start ();
			foreach (string action in actions)
				Send (action);
			return Quit ();
		}

		public void Dispose ()
		{
			if (_process != null && !_process.HasExited)
				_process.Kill ();
		}

		/// <summary>
		/// The app built with other assets: a folder beside the tests' output with its own Assets/
		/// (filled by fill) and the rest linked; the device's program is copied, as the app's folder
		/// is where it runs from.
		/// </summary>
		public static string AppWithAssets (Action<string> fill)
		{
			string dir = TestServer.NewFolder ();
			foreach (var entry in new DirectoryInfo (AppContext.BaseDirectory).GetFileSystemInfos ()) {
				string path = Path.Combine (dir, entry.Name);
				if (entry.Name == "Assets")
					continue;
				if (entry.Name == "AndroidHost.dll")
					File.Copy (entry.FullName, path);
				else if (entry is DirectoryInfo)
					Directory.CreateSymbolicLink (path, entry.FullName);
				else
					File.CreateSymbolicLink (path, entry.FullName);
			}
			Directory.CreateDirectory (Path.Combine (dir, "Assets"));
			fill (Path.Combine (dir, "Assets"));
			return dir;
		}

		/// <summary>
		/// A loopback address where nothing listens.
		/// </summary>
		public static string ClosedUrl ()
		{
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop ();
			return "http://127.0.0.1:" + port + "/";
		}
	}

	/// <summary>
	/// The start as the app joins it: Config.xml, the shell package from the replacement server
	/// (its sample shell package, or a copy changed by a test), the content, the home screen.
	/// </summary>
	[Collection ("Device")]
	public class StartTests
	{
		static readonly string SampleFolder = Path.Combine (AppContext.BaseDirectory, "sample");

		// The sample with its users off, so that a start goes straight to the home screen.
		internal static readonly string Sample = Changed (SampleFolder, "content.xml", "<users enabled=\"true\">", "<users enabled=\"false\">");

		/// <summary>
		/// A copy of the sample shell package (its users off) with its text changed.
		/// </summary>
		internal static string SampleWith (string file, string text, string replacement)
		{
			return Changed (Sample, file, text, replacement);
		}

		static string Changed (string folder, string file, string text, string replacement)
		{
			string copy = TestServer.NewFolder ();
			Cymetra.And.Packaging.Packager.DirectoryCopy (folder, copy, true);
			string changed = Path.Combine (copy, file);
			string before = File.ReadAllText (changed);
			Assert.Contains (text, before);
			File.WriteAllText (changed, before.Replace (text, replacement));
			return copy;
		}

		// The sample as version 1.1, titled "Folio Sample Two".
		static string NewerSample ()
		{
			string newer = SampleWith ("content.xml", "Folio Sample", "Folio Sample Two");
			File.WriteAllText (Path.Combine (newer, "folio-v2.mspec"), File.ReadAllText (Path.Combine (newer, "folio-v2.mspec")).Replace ("<version>1.0</version>", "<version>1.1</version>"));
			return newer;
		}

		static string InstalledVersion (AppProcess app)
		{
			XNamespace ns = "http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd";
			return (string) XDocument.Load (Path.Combine (app.PackagesFolder, "folio-v2", "folio-v2.mspec")).Root.Element (ns + "metadata").Element (ns + "version");
		}

		[Fact]
		public void TheFirstStartInstallsTheShellFromTheServerAndALaterOneStartsFromWhatIsInstalled ()
		{
			using (var app = new AppProcess ()) {
				using (var server = new TestServer ()) {
					server.Server.PackFolder (Sample);
					app.SetServer (server.Url);

					app.Start ();
					string home = app.WaitFor ("ListView #home_sections");
					app.Send ("tapitem home_sections 1");
					string module = app.WaitFor ("\n\n");
					app.Send ("back");
					string back = app.WaitFor ("ListView #home_sections");
					app.Quit ();

					// Config.xml's shell id "folio" gets "-v2".
					Assert.True (File.Exists (Path.Combine (app.PackagesFolder, "folio-v2", "content.xml")));
					Assert.Contains ("== Folio ==", home);
					Assert.Contains ("TextView #home_title \"Folio Sample\"", home);
					Assert.Contains ("[0] Sample", home);
					Assert.Contains ("[1] Welcome", home);
					Assert.Contains ("[9] Presentations", home);
					Assert.DoesNotContain ("#home_sections", module);
					Assert.Contains ("[1] Welcome", back);
				}

				string offline = app.Run ();
				Assert.Contains ("TextView #home_title \"Folio Sample\"", offline);
			}
		}

		[Fact]
		public void AStartWithTheServerUnreachableAndNothingInstalledEndsInTheStartupError ()
		{
			using (var app = new AppProcess ()) {
				app.SetServer (AppProcess.ClosedUrl ());

				string output = app.Run ("tap no_such_view", "press OK");

				Assert.Contains ("== Folio ==", output);
				Assert.Contains ("TextView #splash_title \"Folio\"", output);
				Assert.DoesNotContain ("ProgressBar", output);
				Assert.Contains ("-- dialog: Error Loading Base Package --", output);
				Assert.Contains ("buttons: [OK]", output);
				Assert.Contains ("error: a dialog is open", output);
				Assert.Contains ("(the app has closed)", output);
				Assert.False (Directory.Exists (Path.Combine (app.PackagesFolder, "folio-v2")));
			}
		}

		[Fact]
		public void ANewerShellVersionOnTheServerIsInstalledAtTheNextStart ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				server.Server.PackFolder (Sample);
				app.SetServer (server.Url);
				Assert.Contains ("\"Folio Sample\"", app.Run ());
				Assert.Equal ("1.0", InstalledVersion (app));

				server.Server.PackFolder (NewerSample ());

				Assert.Contains ("\"Folio Sample Two\"", app.Run ());
				Assert.Equal ("1.1", InstalledVersion (app));
			}
		}

		[Fact]
		public void PreinstalledPackagesFromTheAppsAssetsStartWithoutAServer ()
		{
			string appDir = AppProcess.AppWithAssets (assets => {
				using (var server = new TestServer ()) {
					File.Copy (server.Server.PackFolder (Sample), Path.Combine (assets, "folio-v2.mpkg"));
				}
				// An id with a hyphen is kept as it is.
				File.WriteAllText (Path.Combine (assets, "Config.xml"),
					"<folio><shell><id>folio-v2</id><server>" + AppProcess.ClosedUrl () + "</server></shell>" +
					"<packages><package id=\"folio-v2\" version=\"1.0\">folio-v2.mpkg</package></packages></folio>");
			});
			using (var app = new AppProcess ()) {
				app.Start (appDir);
				string home = app.WaitFor ("ListView #home_sections");
				app.Quit ();

				Assert.Contains ("TextView #home_title \"Folio Sample\"", home);
				Assert.Equal ("1.0", InstalledVersion (app));
			}
		}

		[Fact]
		public void AModuleCommandOpensAPopupMenuWhoseChoiceNavigatesAFolioUrl ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				server.Server.PackFolder (Sample);
				app.SetServer (server.Url);
				app.Start ();
				app.WaitFor ("ListView #home_sections");

				app.Send ("tapitem home_sections 1");
				string module = app.WaitFor ("\"Go to\"");
				string button = System.Text.RegularExpressions.Regex.Match (module, "Button #(\\S+) \"Go to\"").Groups [1].Value;
				app.Send ("tap " + button);
				string menu = app.WaitFor ("[1] Gallery");
				app.Send ("press Home");
				string home = app.WaitFor ("ListView #home_sections");
				app.Quit ();

				Assert.Contains ("LinearLayout #command_bar", module);
				Assert.Contains ("[0] Home", menu);
				Assert.Contains ("TextView #home_title \"Folio Sample\"", home);
			}
		}

		[Fact]
		public void SavedMenuItemsShowOnTheTileAndTheOrderListWhereClearAllThenBackEmptiesThem ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				server.Server.PackFolder (Sample);
				app.SetServer (server.Url);
				string prefs = Path.Combine (app.DataDir, "shared_prefs", "com.cyvetix.folio_preferences.xml");
				var map = XDocument.Load (prefs);
				map.Root.Add (new XElement ("string", new XAttribute ("name", "OrderListItems"), "pasta,soup,salad,bread"));
				map.Save (prefs);
				app.Arguments.Add ("--telephony");

				app.Start ();
				string home = app.WaitFor ("ListView #home_sections");
				app.Send ("tapitem home_order_list 0");
				string list = app.WaitFor ("ListView #order_list");
				app.Send ("tap order_list_contact");
				app.WaitFor ("buttons:");
				app.Send ("press Yes");
				string call = app.WaitFor ("ListView #order_list");
				app.Send ("tap order_list_clear_all");
				app.Send ("back");
				string after = app.WaitFor ("ListView #home_sections");
				app.Quit ();

				Assert.Contains ("[10] Menu | Tomato soup | Green salad | Pasta | Bread\n", home);
				Assert.Contains ("[0] Pasta |  | $9.50 | (star_gold)", list);
				Assert.Contains ("[2] Green salad | Fresh greens\\nwith lemon | $6.00 | (star_gold)", list);
				Assert.Contains ("[3] Bread | Baked every morning | (star_gold)", list);
				Assert.Contains ("intent: Intent { act=android.intent.action.DIAL dat=tel:555-0100 }", call);
				Assert.Contains ("[10] Menu | No items in the order list", after);
				Assert.Equal ("", (string) XDocument.Load (prefs).Root.Elements ().Single (e => (string) e.Attribute ("name") == "OrderListItems"));
			}
		}

		[Fact]
		public void WithUsersAndNoUserFormTheFirstStartAsksForTheUserInTheFixedBoxesAndTheHomeScreenShowsThem ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				server.Server.PackFolder (Changed (SampleFolder, "content.xml", "forms>", "unused>"));
				app.SetServer (server.Url);
				app.Start ();
				string edit = app.WaitFor ("EditText #user_name");

				app.Send ("tap user_save");
				string required = app.WaitFor ("buttons:");
				app.Send ("press OK");
				app.Send ("type user_first_name Ann");
				app.Send ("type user_last_name Lee");
				app.Send ("type user_name ann");
				app.Send ("tap user_save");
				string home = app.WaitFor ("ListView #home_sections");
				app.Quit ();

				Assert.DoesNotContain ("#user_cancel", edit);
				Assert.Contains ("A user name is required.", required);
				Assert.Contains ("TextView #home_user \"Ann Lee\"", home);
			}
		}

		// The id of the edit box under a label of a form built in code.
		internal static string Box (string screen, string label)
		{
			var box = System.Text.RegularExpressions.Regex.Match (screen, "\"" + label + "\"\n\\s*EditText #(\\S+)");
			Assert.True (box.Success, label);
			return box.Groups [1].Value;
		}

		[Fact]
		public void TheContentsUserFormAsksForTheUserAndWhatIsEnteredIsKeptAcrossAStart ()
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				server.Server.PackFolder (SampleFolder);
				app.SetServer (server.Url);
				app.Start ();
				string form = app.WaitFor ("\"Company\"");
				foreach (var entry in new [] { "First name|Ann", "Last name|Lee", "User name|ann", "Company|Acme" })
					app.Send ("type " + Box (form, entry.Split ('|') [0]) + " " + entry.Split ('|') [1]);
				app.Send ("tap user_save");
				Assert.Contains ("TextView #home_user \"Ann Lee\"", app.WaitFor ("ListView #home_sections"));
				app.Quit ();

				app.Start ();
				app.WaitFor ("ListView #home_sections");
				app.Send ("tap home_user");
				string again = app.WaitFor ("\"Company\"");
				app.Quit ();

				Assert.DoesNotContain ("#user_first_name", form);
				Assert.Contains ("TextView \"About you\"", form);
				Assert.Contains ("EditText #" + Box (again, "Company") + " \"Acme\"", again);
				Assert.Contains ("EditText #" + Box (again, "User name") + " \"ann\"", again);
			}
		}

		[Theory]
		[InlineData ("Yes", "Folio Sample Two", "1.1")]
		[InlineData ("No", "Folio Sample", "1.0")]
		public void AnUpdateFoundWhileTheAppRunsIsOfferedAndInstalledOnlyOnceConfirmed (string answer, string title, string version)
		{
			using (var server = new TestServer ())
			using (var app = new AppProcess ()) {
				server.Server.PackFolder (Sample);
				app.SetServer (server.Url);
				app.Run ();
				app.Start ();
				app.WaitFor ("ListView #home_sections");

				server.Server.PackFolder (NewerSample ());
				// The timed check runs 15 s after the start; the device shows the offer at the next action.
				string offer = "";
				for (int i = 0; i < 60 && !offer.Contains ("-- dialog: Content Updates --"); i++) {
					System.Threading.Thread.Sleep (1000);
					app.Send ("tap home_title");
					offer = app.WaitFor ("\n\n");
				}
				app.Send ("press " + answer);
				string home = app.WaitFor ("ListView #home_sections");
				app.Quit ();

				Assert.Contains ("buttons: [No] [Yes]", offer);
				Assert.Contains ("TextView #home_title \"" + title + "\"", home);
				Assert.Equal (version, InstalledVersion (app));
			}
		}
	}
}
