// Stands in for the Android platform: package facts, read from the app's AndroidManifest.xml.
using System;
using Android.Runtime;

namespace Android.Content.PM
{
	public enum PackageInfoFlags
	{
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; internal set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		public const string FeatureTelephony = "android.hardware.telephony";

		/// <summary>The device is a computer: it has none of a phone's hardware features (telephony, camera, ...).</summary>
		public bool HasSystemFeature (string name)
		{
			return false;
		}

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != AppRuntime.PackageName)
				throw new NameNotFoundException (packageName);
			return new PackageInfo { VersionName = AppRuntime.VersionName };
		}

		public class NameNotFoundException : Exception
		{
			public NameNotFoundException (string name) : base (name)
			{
			}
		}
	}
}
