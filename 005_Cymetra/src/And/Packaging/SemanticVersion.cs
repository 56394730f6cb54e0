using System;

using NuGet.Versioning;

namespace Cymetra.And.Packaging
{
	/// <summary>
	/// A package version such as "1.0", "2.3.1" or "1.1-beta", compared by value (NuGet.Versioning's
	/// NuGetVersion under the name the callers use); Version gives it as a System.Version.
	/// </summary>
	public class SemanticVersion : NuGetVersion
	{
		public SemanticVersion (string version) : base (version)
		{
		}
	}
}
