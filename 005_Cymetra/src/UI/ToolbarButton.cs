using System;

namespace Cymetra.UI
{
	/// <summary>
	/// An item of a toolbar: a button or a space.
	/// </summary>
	public class ToolbarButton
	{
		public bool IsEnabled { get; set; }
		public int Tag { get; set; }
		public double Width { get; set; }
	}
}
