namespace Cymetra.And.Packaging
{
	/// <summary>
	/// What a package manager is doing.
	/// </summary>
	public enum PackagerState
	{
		Idle,
		Installing,
		Uninstalling
	}
}
