// Stands in for the Android platform: the names of the standard storage folders.
namespace Android.OS
{
	public static class Environment
	{
		public const string DirectoryPictures = "Pictures";
	}
}
