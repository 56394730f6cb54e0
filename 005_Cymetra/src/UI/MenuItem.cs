using System;

using Cymetra.Interfaces;

namespace Cymetra.UI
{
	/// <summary>
	/// A popup menu entry; the key defaults to the title.
	/// </summary>
	public class MenuItem : IMenuItem
	{
		public string Key { get; private set; }
		public string Title { get; private set; }
		public bool IsChecked { get; set; }

		public MenuItem (string title)
			: this (title, title)
		{
		}

		public MenuItem (string title, string key)
		{
			Title = title;
			Key = key;
		}
	}
}
