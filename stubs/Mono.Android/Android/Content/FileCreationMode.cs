// Stands in for the Android platform: file and preference modes (all files here are private).
using System;

namespace Android.Content
{
	[Flags]
	public enum FileCreationMode
	{
		Private = 0
	}
}
