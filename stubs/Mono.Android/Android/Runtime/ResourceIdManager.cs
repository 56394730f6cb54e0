// Stands in for the Android platform: ids of library Resource classes need no fixing up here.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
