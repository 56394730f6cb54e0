namespace Cymetra
{
	/// <summary>
	/// Vertical ordering of a UI.Element within a UI.Canvas or UI.Section.
	/// </summary>
	public enum LayerOrder
	{
		/// <summary>
		/// New objects are placed in front of existing objects.
		/// </summary>
		Top,
		
		/// <summary>
		/// New objects are placed behind existing objects.
		/// </summary>
		Bottom
	}
}
