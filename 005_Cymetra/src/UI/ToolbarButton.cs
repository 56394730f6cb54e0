using System;

namespace Cymetra.UI
{
	/// <summary>
	/// An item of a toolbar: a button or a space; it is a Button, so it can anchor a popover.
	/// </summary>
	public class ToolbarButton : Button
	{
	}
}
