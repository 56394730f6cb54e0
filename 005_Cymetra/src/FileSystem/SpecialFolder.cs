namespace Cymetra.FileSystem
{
	/// <summary>
	/// Personal is 0, so it is the default value of an unset field.
	/// </summary>
	public enum SpecialFolder
	{
		Personal,
		/// <summary>
		/// The "Application Data" directory.
		/// </summary>
		ApplicationData,
		InternetCache,
		Document,
		Cache,
	}
}
