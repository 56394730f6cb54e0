// Stands in for the Android platform: package facts, read from the app's AndroidManifest.xml.
using System;
using System.Collections.Generic;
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

		/// <summary>
		/// The device's hardware features; none unless given. Stand-in only (Android has no such
		/// member): the device host adds FeatureTelephony for its --telephony argument.
		/// </summary>
		public static readonly HashSet<string> SystemFeatures = new HashSet<string> ();

		public bool HasSystemFeature (string name)
		{
			return SystemFeatures.Contains (name);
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
