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

	public class ResolveInfo : Java.Lang.Object
	{
	}

	public class PackageManager : Java.Lang.Object
	{
		public const string FeatureTelephony = "android.hardware.telephony";

		/// <summary>
		/// The device's hardware features; none unless given. Stand-in only (Android has no such
		/// member): the device host adds FeatureTelephony for its --telephony argument.
		/// </summary>
		public static readonly HashSet<string> SystemFeatures = new HashSet<string> ();

		/// <summary>
		/// The actions that the device's other apps (dialer, mail, browser) take. Stand-in only:
		/// the device reports the intents they are started with.
		/// </summary>
		public static readonly HashSet<string> OtherAppActions = new HashSet<string> { Intent.ActionDial, Intent.ActionSendMultiple, Intent.ActionSendto, Intent.ActionView };

		/// <summary>
		/// An app for the intent's action, or null when the device has none.
		/// </summary>
		public ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags)
		{
			return OtherAppActions.Contains (intent.Action) ? new ResolveInfo () : null;
		}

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
