/*
 * Reports device facts for Android. It returns fixed values for the hardware version, the
 * simulator, retina and low-memory flags, the orientation and the screen size, plus the app's
 * version name and a network address. It can also keep the screen from sleeping by holding a
 * static wake lock. Several members read App.Current and throw if it is unset.
 */
using System;

using Android.Content;
using Android.Content.PM;
using Android.OS;
using Java.Net;
using Java.Util;

namespace Cymetra
{
	public class Device
	{
		private static PowerManager.WakeLock _wakeLock;

		public enum HardwareVersion
		{
			Phone7,
			Phone8,
			Surface,
			SurfacePro,
			Desktop,
			Android,
			Unknown
		}

		public static HardwareVersion Version {
			get {
				return HardwareVersion.Android;
			}
		}

		public static bool IsSimulator {
			get {
				return false;
			}
		}

		public static bool IsRetina {
			get {
				return false;
			}
		}

		public static bool IsLowMemory {
			get {
				return false;
			}
		}

		public static string SoftwareVersion {
			get {
				PackageInfo pi = App.Current.PackageManager.GetPackageInfo(App.Current.PackageName, 0);    
				return pi.VersionName;
			}
		}

		public static string IP {
			get {
				string theIP = null;
				try {
					IEnumeration e = NetworkInterface.NetworkInterfaces;
					while(e.HasMoreElements) {
						NetworkInterface n = (NetworkInterface) e.NextElement();
						// Only interfaces that are up, not loopback and not point-to-point count.
						// The last address of the last such interface is kept, and any error or no
						// match yields 0.0.0.0.
						if (n.IsUp && !n.IsLoopback && !n.IsPointToPoint) {
							IEnumeration ee = n.InetAddresses;
							while (ee.HasMoreElements) {
								InetAddress i = (InetAddress) ee.NextElement();

								theIP = i.HostAddress;
							}
						}
					}
				} catch (Exception) {}
				if (theIP == null) {
					theIP = "0.0.0.0";
				}
				return theIP;
			}
		}

		public static Orientation Orientation {
			get {
				return Orientation.Portrait;
			}
		}

		public static UI.Rectangle Bounds {
			get {
				return BoundsForOrientation(Device.Orientation);
			}
		}

		public static UI.Rectangle BoundsForOrientation (Orientation orientation)
		{
			// Landscape gives 1366x768; any other orientation swaps it to 768x1366.
			UI.Rectangle scale = new UI.Rectangle(0, 0, 1366, 768);
			if (orientation == Orientation.Landscape) {
				return new UI.Rectangle(0, 0, scale.Width, scale.Height);
			} else {
				return new UI.Rectangle(0, 0, scale.Height, scale.Width);
			}
		}

		public static bool IsSleepTimerEnabled {
			get {
				return _wakeLock == null;
			}
			set {
				// Disabling the timer takes a screen-dim wake lock held in the static field.
				// Enabling it again releases and clears the lock, and setting the value it already
				// has does nothing.
				if (value && _wakeLock != null) {
					_wakeLock.Release ();
					_wakeLock = null;
				} else if (!value && _wakeLock == null) {
					PowerManager pm = (PowerManager) App.Current.GetSystemService (Context.PowerService);
					_wakeLock = pm.NewWakeLock (WakeLockFlags.ScreenDim, "cymetra-tag");
					_wakeLock.Acquire ();
				}
			}
		}

		public static string Name {
			get {
				return System.Environment.MachineName;
			}
		}

		public static UI.Size AdjustForRetina (UI.Size sz)
		{
			if (Device.IsRetina) {
				return new UI.Size(sz.Width * 2, sz.Height * 2);
			} else {
				return sz;
			}
		}

		public static float AdjustForRetina (float size)
		{
			if (Device.IsRetina) {
				return size * 2;
			} else {
				return size;
			}
		}

		public static bool IsIOS7 {
			get {
				// Compares the major part of the app's own package version name, not the platform
				// version, against 6.
				return (new VersionInfo(Device.SoftwareVersion).Major > 6);
			}
		}
	}
}
