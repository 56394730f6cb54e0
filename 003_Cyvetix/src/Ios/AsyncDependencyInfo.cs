/*
 * Public fields for a package id and its download and loaded flags.
 */
namespace Cyvetix.Ios
{
	public class AsyncDependencyInfo
	{
		public AsyncDependencyInfo() {}

		public string          sPackageID;
		public bool            bClientDownload;
		public bool            bIsLoaded;
	}
}
