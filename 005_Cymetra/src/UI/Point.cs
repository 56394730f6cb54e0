namespace Cymetra.UI
{
	/// <summary>
	/// An x and y position; Empty is the origin.
	/// </summary>
	public struct Point
	{
		#region Static

		public static readonly Point Empty = new Point (0f, 0f);

		#endregion

		#region Properties

		public float X { get; set; }
		public float Y { get; set; }

		#endregion

		#region Constructors

		public Point (float x, float y)
		{
			X = x;
			Y = y;
		}

		#endregion
	}
}
