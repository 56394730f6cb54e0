// Replaces the outside package server (a NuGet v2 OData feed server): serves the packages of a
// folder as the feed, their downloads, and takes pushes that carry the right API key; it packs
// a package source folder (such as sample/) into its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

using NuGet.Versioning;

namespace PackageServer
{
	/// <summary>
	/// The server, on 127.0.0.1. Packages are the &lt;id&gt;.&lt;version&gt;.mpkg files of its
	/// folder: zips whose top-level .mspec (or .nuspec) manifest gives package/metadata.
	/// GET api/v2/Packages()?$filter=..., GET api/v2/FindPackagesById()?id='...',
	/// GET api/v2/package/{id}/{version}, PUT or POST api/v2/package with X-NuGet-ApiKey.
	/// </summary>
	public sealed class Server : IDisposable
	{
		private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
		private static readonly XNamespace D = "http://schemas.microsoft.com/ado/2007/08/dataservices";
		private static readonly XNamespace M = "http://schemas.microsoft.com/ado/2007/08/dataservices/metadata";

		private readonly string _folder;
		private readonly string _apiKey;
		private readonly object _lock = new object ();
		private WebApplication _app;

		private sealed class Package
		{
			public string File;
			public string Id;
			public NuGetVersion Version;
			public XElement Metadata;
			public bool IsLatest;
			public bool IsAbsoluteLatest;
		}

		public Server (string folder, string apiKey)
		{
			_folder = folder;
			_apiKey = apiKey;
			Directory.CreateDirectory (folder);
		}

		/// <summary>The server's address, e.g. http://127.0.0.1:80, once started.</summary>
		public string Url { get; private set; }

		/// <summary>Starts listening on 127.0.0.1 at the port (0: a free one).</summary>
		public void Start (int port)
		{
			var builder = WebApplication.CreateSlimBuilder (new WebApplicationOptions { Args = new string [0] });
			builder.Logging.ClearProviders ();
			builder.WebHost.ConfigureKestrel (k => k.Listen (IPAddress.Loopback, port));
			_app = builder.Build ();
			// Only these routes exist, unlike a NuGet v2 feed: there is no Search() or $metadata
			// endpoint and no DELETE api/v2/package/{id}/{version} for unlisting, so such requests
			// get 404.
			_app.MapGet ("/api/v2/Packages()", (HttpRequest request) => ListPackages (request));
			_app.MapGet ("/api/v2/FindPackagesById()", (HttpRequest request) => FindPackagesById (request));
			_app.MapGet ("/api/v2/package/{id}/{version}", (string id, string version) => Download (id, version));
			_app.MapMethods ("/api/v2/package", new [] { "PUT", "POST" }, (HttpRequest request) => Push (request));
			_app.StartAsync ().GetAwaiter ().GetResult ();
			Url = _app.Services.GetRequiredService<IServer> ().Features.Get<IServerAddressesFeature> ().Addresses.First ();
		}

		/// <summary>Blocks until the process is asked to stop (Ctrl+C, SIGTERM).</summary>
		public void WaitForShutdown ()
		{
			_app.WaitForShutdownAsync ().GetAwaiter ().GetResult ();
		}

		public void Dispose ()
		{
			if (_app != null) {
				_app.StopAsync ().GetAwaiter ().GetResult ();
				((IDisposable) _app).Dispose ();
				_app = null;
			}
		}

		#region Feed

		/// <summary>
		/// $filter: terms joined by "and": IsLatestVersion, IsAbsoluteLatestVersion,
		/// substringof('text',Id). Any other term is refused with 400.
		/// </summary>
		private IResult ListPackages (HttpRequest request)
		{
			IEnumerable<Package> packages = ReadPackages ();
			// Only $filter is read. The OData options $top, $skip and $orderby are ignored, so
			// unlike a paged NuGet v2 feed, every match comes back in one response with no next
			// link.
			string filter = request.Query ["$filter"];
			if (!string.IsNullOrWhiteSpace (filter)) {
				foreach (string term in Regex.Split (filter.Trim (), @"\s+and\s+", RegexOptions.IgnoreCase)) {
					var substring = Regex.Match (term, @"^substringof\('([^']*)',\s*Id\)$", RegexOptions.IgnoreCase);
					if (substring.Success) {
						packages = packages.Where (p => p.Id.IndexOf (substring.Groups [1].Value, StringComparison.OrdinalIgnoreCase) >= 0);
					} else if (term.Equals ("IsLatestVersion", StringComparison.OrdinalIgnoreCase)) {
						packages = packages.Where (p => p.IsLatest);
					} else if (term.Equals ("IsAbsoluteLatestVersion", StringComparison.OrdinalIgnoreCase)) {
						packages = packages.Where (p => p.IsAbsoluteLatest);
					} else {
						return Results.BadRequest ("Unsupported filter: " + term);
					}
				}
			}
			return Feed (request, "Packages", packages);
		}

		private IResult FindPackagesById (HttpRequest request)
		{
			string id = ((string) request.Query ["id"] ?? "").Trim ('\'');
			return Feed (request, "FindPackagesById", ReadPackages ().Where (p => p.Id.Equals (id, StringComparison.OrdinalIgnoreCase)));
		}

		private IResult Feed (HttpRequest request, string title, IEnumerable<Package> packages)
		{
			string api = string.Format ("{0}://{1}/api/v2/", request.Scheme, request.Host);
			var feed = new XElement (Atom + "feed",
				new XAttribute (XNamespace.Xml + "base", api),
				new XAttribute (XNamespace.Xmlns + "d", D),
				new XAttribute (XNamespace.Xmlns + "m", M),
				new XElement (Atom + "id", api + title),
				new XElement (Atom + "title", new XAttribute ("type", "text"), title),
				new XElement (Atom + "updated", DateTime.UtcNow),
				packages.OrderBy (p => p.Id, StringComparer.OrdinalIgnoreCase).ThenBy (p => p.Version).Select (p => Entry (api, p)));
			return Results.Text (new XDocument (feed).ToString (), "application/atom+xml;type=feed;charset=utf-8");
		}

		private static XElement Entry (string api, Package p)
		{
			var info = new FileInfo (p.File);
			return new XElement (Atom + "entry",
				new XElement (Atom + "id", string.Format ("{0}Packages(Id='{1}',Version='{2}')", api, p.Id, p.Version)),
				new XElement (Atom + "title", new XAttribute ("type", "text"), p.Id),
				new XElement (Atom + "summary", new XAttribute ("type", "text"), Meta (p, "summary")),
				new XElement (Atom + "updated", info.LastWriteTimeUtc),
				new XElement (Atom + "author", new XElement (Atom + "name", Meta (p, "authors"))),
				new XElement (Atom + "content", new XAttribute ("type", "application/zip"), new XAttribute ("src", string.Format ("{0}package/{1}/{2}", api, p.Id, p.Version))),
				new XElement (M + "properties",
					new XElement (D + "Id", p.Id),
					new XElement (D + "Version", p.Version.ToString ()),
					new XElement (D + "Description", Meta (p, "description")),
					new XElement (D + "Summary", Meta (p, "summary")),
					new XElement (D + "ReleaseNotes", Meta (p, "releaseNotes")),
					new XElement (D + "Tags", Meta (p, "tags")),
					new XElement (D + "Published", new XAttribute (M + "type", "Edm.DateTime"), info.LastWriteTimeUtc),
					new XElement (D + "PackageSize", new XAttribute (M + "type", "Edm.Int64"), info.Length),
					new XElement (D + "IsPrerelease", new XAttribute (M + "type", "Edm.Boolean"), p.Version.IsPrerelease),
					new XElement (D + "IsLatestVersion", new XAttribute (M + "type", "Edm.Boolean"), p.IsLatest),
					new XElement (D + "IsAbsoluteLatestVersion", new XAttribute (M + "type", "Edm.Boolean"), p.IsAbsoluteLatest)));
		}

		private static string Meta (Package p, string name)
		{
			return (string) p.Metadata.Element (p.Metadata.Name.Namespace + name) ?? "";
		}

		#endregion

		#region Download and push

		private IResult Download (string id, string version)
		{
			NuGetVersion v;
			var package = NuGetVersion.TryParse (version, out v)
				? ReadPackages ().FirstOrDefault (p => p.Id.Equals (id, StringComparison.OrdinalIgnoreCase) && p.Version == v)
				: null;
			if (package == null) {
				return Results.NotFound ();
			}
			return Results.File (package.File, "application/zip", Path.GetFileName (package.File));
		}

		/// <summary>
		/// The package is the first file of a multipart form (as NuGet sends it) or else the body.
		/// 403 for a wrong API key, 400 for a file that is no package, 409 for a version the
		/// server already has, 201 when stored.
		/// </summary>
		private async Task<IResult> Push (HttpRequest request)
		{
			if (string.IsNullOrEmpty (_apiKey) || request.Headers ["X-NuGet-ApiKey"] != _apiKey) {
				return Results.StatusCode (StatusCodes.Status403Forbidden);
			}
			var data = new MemoryStream ();
			if (request.HasFormContentType) {
				var form = await request.ReadFormAsync ();
				if (form.Files.Count == 0) {
					return Results.BadRequest ("No package file");
				}
				await form.Files [0].CopyToAsync (data);
			} else {
				await request.Body.CopyToAsync (data);
			}

			Package package;
			try {
				data.Position = 0;
				package = ReadPackage (data, null);
			} catch (Exception ex) {
				return Results.BadRequest ("Not a package: " + ex.Message);
			}
			lock (_lock) {
				if (ReadPackages ().Any (p => p.Id.Equals (package.Id, StringComparison.OrdinalIgnoreCase) && p.Version == package.Version)) {
					return Results.Conflict (string.Format ("{0} {1} is already there", package.Id, package.Version));
				}
				File.WriteAllBytes (Path.Combine (_folder, package.Id + "." + package.Version.ToNormalizedString () + ".mpkg"), data.ToArray ());
			}
			return Results.StatusCode (StatusCodes.Status201Created);
		}

		#endregion

		#region Package folder

		/// <summary>
		/// Every readable package of the folder, with its latest flags (IsLatest: the highest
		/// stable version of its id; IsAbsoluteLatest: the highest of all).
		/// </summary>
		private List<Package> ReadPackages ()
		{
			var packages = new List<Package> ();
			foreach (string file in Directory.GetFiles (_folder, "*.mpkg")) {
				try {
					using (var stream = File.OpenRead (file)) {
						packages.Add (ReadPackage (stream, file));
					}
				} catch (Exception ex) {
					Console.Error.WriteLine ("Skipping {0}: {1}", file, ex.Message);
				}
			}
			foreach (var group in packages.GroupBy (p => p.Id, StringComparer.OrdinalIgnoreCase)) {
				var absolute = group.OrderByDescending (p => p.Version).First ();
				absolute.IsAbsoluteLatest = true;
				var latest = group.Where (p => !p.Version.IsPrerelease).OrderByDescending (p => p.Version).FirstOrDefault ();
				if (latest != null) {
					latest.IsLatest = true;
				}
			}
			return packages;
		}

		private static Package ReadPackage (Stream stream, string file)
		{
			using (var zip = new ZipArchive (stream, ZipArchiveMode.Read, true)) {
				var entry = zip.Entries.FirstOrDefault (e => !e.FullName.Contains ("/")
					&& (e.Name.EndsWith (".mspec", StringComparison.OrdinalIgnoreCase) || e.Name.EndsWith (".nuspec", StringComparison.OrdinalIgnoreCase)));
				if (entry == null) {
					throw new InvalidDataException ("no manifest");
				}
				using (var s = entry.Open ()) {
					return FromManifest (XDocument.Load (s).Root, file);
				}
			}
		}

		private static Package FromManifest (XElement root, string file)
		{
			var metadata = root.Element (root.Name.Namespace + "metadata");
			if (metadata == null) {
				throw new InvalidDataException ("no metadata");
			}
			string id = (string) metadata.Element (metadata.Name.Namespace + "id");
			if (string.IsNullOrEmpty (id) || id.IndexOfAny (Path.GetInvalidFileNameChars ()) >= 0) {
				throw new InvalidDataException ("no valid id");
			}
			return new Package {
				File = file,
				Id = id,
				Version = NuGetVersion.Parse ((string) metadata.Element (metadata.Name.Namespace + "version")),
				Metadata = metadata
			};
		}

		/// <summary>
		/// Packs a package's source folder (its .mspec manifest, content.xml and contents/) into
		/// &lt;id&gt;.&lt;version&gt;.mpkg in the served folder, unless the folder has that version
		/// already; returns the package file. "{server}" in content.xml becomes the server's
		/// address, so content can name this server (for example to send presentations to).
		/// </summary>
		public string PackFolder (string source)
		{
			string manifest = Directory.GetFiles (source, "*.mspec").Single ();
			var package = FromManifest (XDocument.Load (manifest).Root, null);
			string file = Path.Combine (_folder, package.Id + "." + package.Version.ToNormalizedString () + ".mpkg");
			lock (_lock) {
				var existing = ReadPackages ().FirstOrDefault (p => p.Id.Equals (package.Id, StringComparison.OrdinalIgnoreCase) && p.Version == package.Version);
				if (existing != null) {
					return existing.File;
				}
				using (var zip = ZipFile.Open (file, ZipArchiveMode.Create)) {
					zip.CreateEntryFromFile (manifest, package.Id + ".mspec");
					foreach (string path in Directory.GetFiles (source, "*", SearchOption.AllDirectories)) {
						string name = Path.GetRelativePath (source, path).Replace ('\\', '/');
						if (name == "content.xml") {
							using (var writer = new StreamWriter (zip.CreateEntry (name).Open ()))
								writer.Write (File.ReadAllText (path).Replace ("{server}", Url));
						} else if (path != manifest) {
							zip.CreateEntryFromFile (path, name);
						}
					}
				}
			}
			return file;
		}

		#endregion
	}
}
