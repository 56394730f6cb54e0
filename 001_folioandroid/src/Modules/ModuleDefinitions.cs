namespace folio_android.Modules
{
	/// <summary>
	/// Registers the app's module definitions with AppManager.Modules.
	/// </summary>
	public static class ModuleDefinitions
	{
		public static void RegisterAll ()
		{
		}
	}
}
