// Stands in for the Android platform: the attributes that declare the app's Application and activities.
using System;
using Android.Content.PM;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }

		public string Icon { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public bool MainLauncher { get; set; }

		public string Theme { get; set; }

		public ScreenOrientation ScreenOrientation { get; set; }
	}
}
