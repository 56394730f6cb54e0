using System;

using Cymetra.UI;

namespace Cymetra.And.Controls
{
	/// <summary>
	/// A toolbar button with a title; a tap raises Click with the handler given. The command bar
	/// shows titles only, so the image or icon is not kept.
	/// </summary>
	public class CommandBarButton : ToolbarButton
	{
		public string Title { get; private set; }

		public event EventHandler Click;

		public CommandBarButton (IconType icon, string title, EventHandler handler)
			: this ((Image) null, title, handler)
		{
		}

		public CommandBarButton (Image image, string title, EventHandler handler)
		{
			Title = title;
			IsEnabled = true;
			Click += handler;
		}

		public void PerformClick ()
		{
			var handler = Click;
			if (IsEnabled && handler != null) {
				handler (this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// A flexible gap between toolbar buttons.
	/// </summary>
	public class CommandBarSpace : ToolbarButton
	{
	}
}
