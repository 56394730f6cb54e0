using System;

namespace Cymetra.And.Packaging
{
	/// <summary>
	/// A package as its manifest describes it. Path is the installed folder, the package file, or
	/// the download address of a package on the server.
	/// </summary>
	public class PackageRef
	{
		public string Id { get; set; }

		public SemanticVersion Version { get; set; }

		public string Authors { get; set; }

		public string Description { get; set; }

		public string Summary { get; set; }

		public string ReleaseNotes { get; set; }

		public string Tags { get; set; }

		public DateTime? DatePublished { get; set; }

		public long TotalBytes { get; set; }

		public bool IsInstalled { get; set; }

		public string Path { get; set; }
	}
}
