using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Linq;

using Cymetra.Network;

namespace Cymetra.And.Packaging
{
	/// <summary>
	/// Installs, updates and removes packages from a package server that speaks the NuGet v2 OData
	/// feed, and packs and pushes package files. A package file is a zip of its manifest
	/// (&lt;id&gt;.mspec, nuspec schema), content.xml and contents/; installed, it is the folder
	/// &lt;PackageFolder&gt;/&lt;id&gt;/ holding the same. Install and update report a failure as
	/// false and a log message; the other calls throw.
	/// </summary>
	public class Packager : Disposable
	{
		#region Private data

		private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
		private static readonly XNamespace DataServices = "http://schemas.microsoft.com/ado/2007/08/dataservices";
		private static readonly XNamespace Metadata = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";
		private static readonly XNamespace Nuspec = "http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd";

		private readonly string _serverUrl;
		private readonly bool _wifiOnly;
		private HttpClient _http;

		#endregion

		#region Events

		public event EventHandler<LogMessageEventArgs> LogMessage;
		public event EventHandler<StatusChangeEventArgs> StatusChange;

		#endregion

		#region System

		public Packager (string url) : this (url, DefaultPackageFolder, false)
		{
		}

		public Packager (string url, string folder) : this (url, folder, false)
		{
		}

		/// <summary>
		/// With wifiOnly, installs and updates refuse to download without a Wi-Fi connection.
		/// </summary>
		public Packager (string url, bool wifiOnly) : this (url, DefaultPackageFolder, wifiOnly)
		{
		}

		private Packager (string url, string folder, bool wifiOnly)
		{
			_serverUrl = url;
			_wifiOnly = wifiOnly;
			PackageFolder = folder;
			Directory.CreateDirectory (folder);
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && _http != null) {
				_http.Dispose ();
				_http = null;
			}
			base.Dispose (disposing);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The "packages" folder under the app's files folder, with a trailing slash.
		/// </summary>
		public static string DefaultPackageFolder {
			get {
				return Path.Combine (App.Current.FilesDir.AbsolutePath, "packages") + "/";
			}
		}

		public string PackageFolder { get; private set; }

		/// <summary>
		/// Whether pre-release versions count as available and as the latest version.
		/// </summary>
		public bool ShowPrerelease { get; set; }

		#endregion

		#region Server queries

		/// <summary>
		/// The server's packages, only the latest version of each when latestOnly.
		/// </summary>
		public IEnumerable<PackageRef> GetAvailablePackages (bool latestOnly)
		{
			string query = "Packages()";
			if (latestOnly) {
				query += "?$filter=" + (ShowPrerelease ? "IsAbsoluteLatestVersion" : "IsLatestVersion");
			}
			var installed = GetInstalledPackages ().ToList ();
			var packages = QueryFeed (query).Where (p => ShowPrerelease || !p.Version.IsPrerelease).ToList ();
			foreach (var package in packages) {
				package.IsInstalled = installed.Any (i => SameId (i.Id, package.Id) && i.Version == package.Version);
			}
			return packages;
		}

		/// <summary>
		/// The server's latest version of the package, or null when it has none.
		/// </summary>
		public SemanticVersion GetLatestVersion (string id)
		{
			var latest = FindPackage (id, null, ShowPrerelease);
			return latest == null ? null : latest.Version;
		}

		/// <summary>
		/// Whether the server has a version newer than the given one, or than the installed one
		/// when version is null (false when the package is not installed).
		/// </summary>
		public bool IsUpdateAvailable (string id, SemanticVersion version, bool includePrerelease)
		{
			if (version == null) {
				var installed = FindInstalled (id);
				if (installed == null) {
					return false;
				}
				version = installed.Version;
			}
			var latest = FindPackage (id, null, ShowPrerelease || includePrerelease);
			return latest != null && latest.Version > version;
		}

		private PackageRef FindPackage (string id, SemanticVersion version, bool prerelease)
		{
			return QueryFeed ("FindPackagesById()?id=" + Uri.EscapeDataString ("'" + id + "'"))
				.Where (p => version == null ? prerelease || !p.Version.IsPrerelease : p.Version == version)
				.OrderByDescending (p => p.Version)
				.FirstOrDefault ();
		}

		private List<PackageRef> QueryFeed (string query)
		{
			XDocument feed;
			using (var response = Send (new HttpRequestMessage (HttpMethod.Get, ApiUrl + query))) {
				feed = XDocument.Load (response.Content.ReadAsStream ());
			}
			return feed.Root.Elements (Atom + "entry").Select (entry => {
				var properties = entry.Element (Metadata + "properties");
				var author = entry.Element (Atom + "author");
				return new PackageRef {
					Id = (string) entry.Element (Atom + "title"),
					Version = new SemanticVersion ((string) properties.Element (DataServices + "Version")),
					Authors = author == null ? null : (string) author.Element (Atom + "name"),
					Description = (string) properties.Element (DataServices + "Description"),
					Summary = (string) properties.Element (DataServices + "Summary"),
					ReleaseNotes = (string) properties.Element (DataServices + "ReleaseNotes"),
					Tags = (string) properties.Element (DataServices + "Tags"),
					DatePublished = (DateTime?) properties.Element (DataServices + "Published"),
					TotalBytes = (long?) properties.Element (DataServices + "PackageSize") ?? 0,
					Path = (string) entry.Element (Atom + "content").Attribute ("src")
				};
			}).ToList ();
		}

		#endregion

		#region Installed packages

		public IEnumerable<PackageRef> GetInstalledPackages ()
		{
			var packages = new List<PackageRef> ();
			foreach (string folder in Directory.GetDirectories (PackageFolder)) {
				string manifest = ManifestPath (folder);
				if (File.Exists (manifest)) {
					var package = FromManifest (XDocument.Load (manifest).Root, folder);
					package.IsInstalled = true;
					packages.Add (package);
				}
			}
			return packages;
		}

		/// <summary>
		/// Whether the package is installed, at the given version unless that is null or empty.
		/// </summary>
		public bool IsInstalled (string id, string version)
		{
			var installed = FindInstalled (id);
			return installed != null && (string.IsNullOrEmpty (version) || installed.Version == new SemanticVersion (version));
		}

		private PackageRef FindInstalled (string id)
		{
			return GetInstalledPackages ().FirstOrDefault (p => SameId (p.Id, id));
		}

		#endregion

		#region Install, update, uninstall

		/// <summary>
		/// Downloads and installs the given version (the latest when null), then, unless
		/// ignoreDependencies, the packages its manifest depends on that are not installed.
		/// </summary>
		public bool InstallPackage (string id, SemanticVersion version, bool ignoreDependencies)
		{
			try {
				if (version != null ? IsInstalled (id, version.ToString ()) : FindInstalled (id) != null) {
					WriteLog ("'{0}' is already installed", id);
					return true;
				}
				if (!CanDownload ()) {
					return false;
				}
				var package = FindPackage (id, version, ShowPrerelease);
				if (package == null) {
					WriteLog ("'{0}' {1} was not found on the server", id, version);
					return false;
				}
				WriteLog ("Installing '{0}' {1}", id, package.Version);
				DownloadAndExtract (package, id);
				if (!ignoreDependencies) {
					foreach (string dependency in GetDependencies (id)) {
						if (!InstallPackage (dependency, null, false)) {
							return false;
						}
					}
				}
				return true;
			} catch (Exception ex) {
				WriteLog ("Installing '{0}' failed: {1}", id, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Installs a package file (a path, or else the name of one of the app's assets), which must
		/// hold the given id and, unless null or empty, version.
		/// </summary>
		public void InstallPackageFromFile (string id, string version, string file)
		{
			WriteLog ("Installing '{0}' {1} from '{2}'", id, version, file);
			using (var stream = File.Exists (file) ? File.OpenRead (file) : App.Current.Assets.Open (file)) {
				Extract (stream, id, string.IsNullOrEmpty (version) ? null : new SemanticVersion (version));
			}
		}

		/// <summary>
		/// Replaces the installed package with the server's latest version when that is newer,
		/// then, with updateDependencies, updates or installs the packages it depends on.
		/// </summary>
		public bool UpdatePackage (string id, bool updateDependencies)
		{
			try {
				var installed = FindInstalled (id);
				if (installed == null) {
					WriteLog ("'{0}' is not installed", id);
					return false;
				}
				if (!CanDownload ()) {
					return false;
				}
				var latest = FindPackage (id, null, ShowPrerelease);
				if (latest == null) {
					WriteLog ("'{0}' was not found on the server", id);
					return false;
				}
				if (latest.Version > installed.Version) {
					WriteLog ("Updating '{0}' from {1} to {2}", id, installed.Version, latest.Version);
					DownloadAndExtract (latest, id);
				} else {
					WriteLog ("'{0}' {1} is up to date", id, installed.Version);
				}
				if (updateDependencies) {
					foreach (string dependency in GetDependencies (id)) {
						if (!(FindInstalled (dependency) != null ? UpdatePackage (dependency, true) : InstallPackage (dependency, null, false))) {
							return false;
						}
					}
				}
				return true;
			} catch (Exception ex) {
				WriteLog ("Updating '{0}' failed: {1}", id, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Removes the installed package (of the given version unless null); throws when it is
		/// not installed.
		/// </summary>
		public void UninstallPackage (string id, SemanticVersion version)
		{
			var installed = FindInstalled (id);
			if (installed == null || (version != null && installed.Version != version)) {
				throw new InvalidOperationException (string.Format ("'{0}' {1} is not installed", id, version));
			}
			WriteLog ("Uninstalling '{0}' {1}", id, installed.Version);
			Directory.Delete (installed.Path, true);
		}

		/// <summary>
		/// Removes every installed package and anything else in the package folder.
		/// </summary>
		public void ResetCache ()
		{
			WriteLog ("Removing all packages");
			foreach (string folder in Directory.GetDirectories (PackageFolder)) {
				Directory.Delete (folder, true);
			}
			foreach (string file in Directory.GetFiles (PackageFolder)) {
				File.Delete (file);
			}
		}

		private bool CanDownload ()
		{
			if (_wifiOnly && !Availability.HasWifi) {
				WriteLog ("Downloads need a Wi-Fi connection");
				return false;
			}
			return true;
		}

		private void DownloadAndExtract (PackageRef package, string id)
		{
			string file = Path.GetTempFileName ();
			try {
				WriteLog ("Downloading '{0}' {1}", package.Id, package.Version);
				using (var response = Send (new HttpRequestMessage (HttpMethod.Get, package.Path)))
				using (var input = response.Content.ReadAsStream ())
				using (var output = File.Create (file)) {
					long total = response.Content.Headers.ContentLength ?? package.TotalBytes;
					var buffer = new byte [81920];
					long done = 0;
					int n, last = -1;
					while ((n = input.Read (buffer, 0, buffer.Length)) > 0) {
						output.Write (buffer, 0, n);
						done += n;
						int percent = total > 0 ? (int) Math.Min (100, done * 100 / total) : -1;
						if (percent != last) {
							WriteStatus ("Downloading", percent);
							last = percent;
						}
					}
				}
				using (var stream = File.OpenRead (file)) {
					Extract (stream, id, package.Version);
				}
			} finally {
				File.Delete (file);
			}
		}

		/// <summary>
		/// Checks every entry of the package file before the installed folder is replaced, so a
		/// file of another package, another version, or with entries outside the folder changes
		/// nothing.
		/// </summary>
		private void Extract (Stream stream, string id, SemanticVersion version)
		{
			using (var zip = new ZipArchive (stream, ZipArchiveMode.Read)) {
				var manifest = zip.Entries.FirstOrDefault (IsManifest);
				if (manifest == null) {
					throw new InvalidDataException ("The package file has no manifest");
				}
				PackageRef package;
				using (var s = manifest.Open ()) {
					package = FromManifest (XDocument.Load (s).Root, null);
				}
				if (!SameId (package.Id, id) || (version != null && package.Version != version)) {
					throw new InvalidDataException (string.Format ("The package file holds '{0}' {1}, not '{2}' {3}", package.Id, package.Version, id, version));
				}

				string folder = Path.Combine (PackageFolder, id);
				string root = Path.GetFullPath (folder) + Path.DirectorySeparatorChar;
				var targets = new List<KeyValuePair<ZipArchiveEntry, string>> ();
				foreach (var entry in zip.Entries) {
					string name = entry == manifest ? id + ".mspec" : entry.FullName.Replace ('\\', '/');
					string target = Path.GetFullPath (Path.Combine (folder, name));
					if (!target.StartsWith (root, StringComparison.Ordinal)) {
						throw new InvalidDataException ("The package file has an entry outside its folder: " + entry.FullName);
					}
					targets.Add (new KeyValuePair<ZipArchiveEntry, string> (entry, target));
				}

				WriteLog ("Extracting '{0}' {1}", id, package.Version);
				if (Directory.Exists (folder)) {
					Directory.Delete (folder, true);
				}
				Directory.CreateDirectory (folder);
				int done = 0;
				foreach (var t in targets) {
					if (t.Key.FullName.EndsWith ("/")) {
						Directory.CreateDirectory (t.Value);
					} else {
						Directory.CreateDirectory (Path.GetDirectoryName (t.Value));
						t.Key.ExtractToFile (t.Value, true);
					}
					WriteStatus ("Extracting", ++done * 100 / targets.Count);
				}
			}
		}

		private IEnumerable<string> GetDependencies (string id)
		{
			var manifest = XDocument.Load (ManifestPath (FindInstalled (id).Path)).Root;
			return manifest.Descendants (manifest.Name.Namespace + "dependency").Select (d => (string) d.Attribute ("id")).ToList ();
		}

		#endregion

		#region Pack and push

		/// <summary>
		/// Makes &lt;outputFolder&gt;/&lt;id&gt;.&lt;version&gt;.mpkg from a .mspec manifest:
		/// its metadata becomes the package's manifest, its content element the package's
		/// content.xml, and each files/file (src relative to the manifest's folder) is stored in
		/// its target folder.
		/// </summary>
		public PackageRef PackPackage (string manifestPath, string outputFolder)
		{
			var spec = XDocument.Load (manifestPath).Root;
			XNamespace ns = spec.Name.Namespace;
			var package = FromManifest (spec, null);
			string baseFolder = Path.GetDirectoryName (Path.GetFullPath (manifestPath));

			Directory.CreateDirectory (outputFolder);
			package.Path = Path.Combine (outputFolder, package.Id + "." + package.Version + ".mpkg");
			WriteLog ("Packing '{0}' {1} into '{2}'", package.Id, package.Version, package.Path);
			File.Delete (package.Path);
			try {
				using (var zip = ZipFile.Open (package.Path, ZipArchiveMode.Create)) {
					WriteEntry (zip, package.Id + ".mspec", new XElement (Nuspec + "package", InNamespace (spec.Element (ns + "metadata"), Nuspec)));
					var content = spec.Element (ns + "content");
					if (content != null) {
						WriteEntry (zip, "content.xml", content);
					}
					var files = spec.Element (ns + "files");
					foreach (var file in files == null ? new XElement [0] : files.Elements (ns + "file")) {
						string src = ((string) file.Attribute ("src")).Replace ('\\', '/');
						string target = ((string) file.Attribute ("target") ?? "").Replace ('\\', '/').Trim ('/');
						string name = (target.Length > 0 ? target + "/" : "") + Path.GetFileName (src);
						zip.CreateEntryFromFile (Path.Combine (baseFolder, src), name);
					}
				}
			} catch {
				File.Delete (package.Path);
				throw;
			}
			package.TotalBytes = new FileInfo (package.Path).Length;
			return package;
		}

		/// <summary>
		/// Sends the package file to the server (PUT api/v2/package with the X-NuGet-ApiKey header,
		/// as NuGet does); throws when the server refuses it.
		/// </summary>
		public void PushPackage (string path, string apiKey)
		{
			WriteLog ("Pushing '{0}'", path);
			using (var file = File.OpenRead (path))
			using (var content = new MultipartFormDataContent ()) {
				var part = new StreamContent (file);
				part.Headers.ContentType = new MediaTypeHeaderValue ("application/octet-stream");
				content.Add (part, "package", Path.GetFileName (path));
				var request = new HttpRequestMessage (HttpMethod.Put, ApiUrl + "package") { Content = content };
				request.Headers.Add ("X-NuGet-ApiKey", apiKey);
				using (Send (request)) {
				}
			}
			WriteLog ("Pushed '{0}'", Path.GetFileName (path));
		}

		private static void WriteEntry (ZipArchive zip, string name, XElement element)
		{
			using (var s = zip.CreateEntry (name).Open ()) {
				new XDocument (element).Save (s);
			}
		}

		private static XElement InNamespace (XElement element, XNamespace ns)
		{
			return new XElement (ns + element.Name.LocalName,
				element.Attributes ().Where (a => !a.IsNamespaceDeclaration),
				element.Nodes ().Select (n => n is XElement ? InNamespace ((XElement) n, ns) : n));
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Copies the files of a folder (and of its subfolders with copySubDirs) into another,
		/// replacing files of the same name.
		/// </summary>
		public static void DirectoryCopy (string sourceDirName, string destDirName, bool copySubDirs)
		{
			var dir = new DirectoryInfo (sourceDirName);
			if (!dir.Exists) {
				throw new DirectoryNotFoundException ("Source directory does not exist or could not be found: " + sourceDirName);
			}
			Directory.CreateDirectory (destDirName);
			foreach (var file in dir.GetFiles ()) {
				file.CopyTo (Path.Combine (destDirName, file.Name), true);
			}
			if (copySubDirs) {
				foreach (var subdir in dir.GetDirectories ()) {
					DirectoryCopy (subdir.FullName, Path.Combine (destDirName, subdir.Name), true);
				}
			}
		}

		private string ApiUrl {
			get {
				if (string.IsNullOrEmpty (_serverUrl)) {
					throw new InvalidOperationException ("No package server is set");
				}
				return _serverUrl.TrimEnd ('/') + "/api/v2/";
			}
		}

		private HttpResponseMessage Send (HttpRequestMessage request)
		{
			if (_http == null) {
				_http = new HttpClient ();
			}
			var response = _http.Send (request, HttpCompletionOption.ResponseHeadersRead);
			if (!response.IsSuccessStatusCode) {
				response.Dispose ();
				throw new HttpRequestException (string.Format ("{0} {1}: {2} {3}", request.Method, request.RequestUri, (int) response.StatusCode, response.ReasonPhrase), null, response.StatusCode);
			}
			return response;
		}

		private static bool IsManifest (ZipArchiveEntry entry)
		{
			return !entry.FullName.Contains ("/") && (entry.Name.EndsWith (".mspec", StringComparison.OrdinalIgnoreCase) || entry.Name.EndsWith (".nuspec", StringComparison.OrdinalIgnoreCase));
		}

		private static string ManifestPath (string folder)
		{
			folder = folder.TrimEnd ('/');
			return Path.Combine (folder, Path.GetFileName (folder) + ".mspec");
		}

		/// <summary>
		/// Reads package/metadata (in the manifest's own namespace); id and version are required.
		/// </summary>
		private static PackageRef FromManifest (XElement package, string path)
		{
			XNamespace ns = package.Name.Namespace;
			var metadata = package.Element (ns + "metadata");
			string id = metadata == null ? null : (string) metadata.Element (ns + "id");
			if (string.IsNullOrEmpty (id)) {
				throw new InvalidDataException ("The manifest has no package id");
			}
			return new PackageRef {
				Id = id,
				Version = new SemanticVersion ((string) metadata.Element (ns + "version")),
				Authors = (string) metadata.Element (ns + "authors"),
				Description = (string) metadata.Element (ns + "description"),
				Summary = (string) metadata.Element (ns + "summary"),
				ReleaseNotes = (string) metadata.Element (ns + "releaseNotes"),
				Tags = (string) metadata.Element (ns + "tags"),
				Path = path
			};
		}

		private static bool SameId (string a, string b)
		{
			return string.Equals (a, b, StringComparison.OrdinalIgnoreCase);
		}

		private void WriteLog (string format, params object[] args)
		{
			var handler = LogMessage;
			if (handler != null) {
				handler (this, new LogMessageEventArgs (string.Format (format, args)));
			}
		}

		private void WriteStatus (string status, int percent)
		{
			var handler = StatusChange;
			if (handler != null) {
				handler (this, new StatusChangeEventArgs (status, percent, -1));
			}
		}

		#endregion
	}
}
