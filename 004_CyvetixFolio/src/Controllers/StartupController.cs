/*
 * Drives app startup in two worker-thread stages: the shell package is installed or updated if
 * needed, then app content is loaded. Each stage continues from the completion callback of the one
 * before. ShellInstaller wraps the package checks and caches whether an update is pending. The
 * virtual On hooks let subclasses show progress and errors. A failed shell stage ends with a fatal
 * OnError and never reaches content loading. Once content is loaded, IsLoaded stays true and later
 * Load calls only report false.
 */
using System;
using System.Linq;
using Cyvetix.Folio.Api;
using Cymetra;
using Cymetra.And.Packaging;
using Cymetra.Network;

namespace Cyvetix.Folio.Controllers
{
	public abstract class StartupController
	{
		public class ShellInstaller
		{
			/// <summary>
			/// Null means not yet checked. IsUpdatePending fills it once and returns the cached
			/// value until CheckForUpdates resets it.
			/// </summary>
			private bool? _updatePending;
			private bool _ingoreUpdate;

			// constructors

			public ShellInstaller()
			{
			}

			// properties

			public bool IsInstalled
			{
				get
				{
					using(var context = new Models.PackageContext(AppManager.Config.ShellPackageKey))
					{
						return context.IsInstalled;
					}
				}
			}

			// functions

			public bool CheckForUpdates()
			{
				// reset state

				_updatePending = null;

				// check for updates

				return IsUpdatePending(AppManager.Config.ShellAutoUpdateCheckServer);
			}

			/// <summary>
			/// When allowCheckOnServer is true, the server is asked against the version listed in
			/// Packages.Available for the shell key, or null if none is listed. Otherwise only
			/// HasUpdate is used. An unreachable server caches false.
			/// </summary>
			public bool IsUpdatePending(bool allowCheckOnServer)
			{
				if (!_updatePending.HasValue)
				{
					// Passes requireWifi false, so this check ignores the Wi-Fi setting.
					if (!IsServerAvailable(false, false))
					{
						_updatePending = false;
					}
					else
					{
						if (allowCheckOnServer)
						{
							_updatePending = AppManager.Packages.CheckForUpdate(AppManager.Config.ShellPackageKey, AppManager.Packages.Available.Where(p => p.Id == AppManager.Config.ShellPackageKey).Select(p => p.Version.ToString()).FirstOrDefault());
						}
						else
						{
							_updatePending = AppManager.Packages.HasUpdate(AppManager.Config.ShellPackageKey);
						}
					}
				}

				return _updatePending.Value;
			}

			/// <summary>
			/// WifiOnly is switched off for the download and restored in finally, which also runs
			/// on the early returns below. A first install uses the preinstalled packages when any
			/// are configured and does not check the server. Otherwise the server must be
			/// reachable. Returns whether the shell is installed afterwards.
			/// </summary>
			public bool InstallOrUpdate(object context)
			{
				var prevWifi = AppManager.Packages.WifiOnly;

				AppManager.Packages.WifiOnly = false;

				try
				{
					if (!IsInstalled)
					{
						if (AppManager.Config.PreinstalledPackages.Count() > 0)
						{
							int last = AppManager.Config.PreinstalledPackages.Count() - 1;
							int i = 0;

							foreach (var package in AppManager.Config.PreinstalledPackages)
							{
								// Only the final package passes true. With three packages, i runs
								// 0, 1, 2, and only the call with i == 2 passes true.
								AppManager.Packages.PreInstallUpdateOptional(AppManager.Config.ShellPackageKey, package.Id, package.Version, package.Path, last == i);
								i++;
							}
                            AppManager.Packages.ResetCachesEx();
                            AppManager.Packages.PackagesHaveChangedEx();
						}
						else
						{
							if (!IsServerAvailable(false, false))
							{
								return false;
							}

							AppManager.Packages.Install(AppManager.Config.ShellPackageKey);
						}
					}
					else
					{
						if (!IsServerAvailable(false, false))
						{
							return false;
						}

						AppManager.Packages.Update(AppManager.Config.ShellPackageKey);
					}
					Tracing.Trace("Base package was " + (!IsInstalled ? "installed" : "updated"));
				}
				finally
				{
					AppManager.Packages.WifiOnly = prevWifi;

					// Clears the pending flag to false, so later IsUpdatePending calls return
					// false without asking the server until CheckForUpdates runs.
					_updatePending = false;
				}

				return IsInstalled;
			}

			public bool IgnoreUpdates
			{
				get 
				{
					return _ingoreUpdate;
				}
				set
				{ 
					_ingoreUpdate = value;
					Tracing.Trace("Ignoring shell updates: " + (value ? "true" : "false"));
				}
			}

			public string InstalledVersion
			{
				get
				{
					if (IsInstalled)
					{
						var pack = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(AppManager.Packages.Installed, p => p.Id == AppManager.Config.ShellPackageKey));

						if (pack != null)
						{
							return pack.Version.ToString();
						}
					}
					// Returned when the shell is not installed or when no installed package
					// matches the shell key.
					return "0.0";
				}
			}

			public bool IsServerAvailable(bool showAlerts)
			{
				return IsServerAvailable(showAlerts, AppManager.Config.ShellRequiresWifi);
			}

			/// <summary>
			/// The Wi-Fi test runs first, so a missing Wi-Fi connection shows the Wi-Fi alert and
			/// not the server alert. After that, both internet reachability and the package server
			/// must be available.
			/// </summary>
			public bool IsServerAvailable(bool showAlerts, bool requireWifi)
			{
				// requires wifi?

				if (requireWifi && Reachability.LocalWifiConnectionStatus() == NetworkStatus.NotReachable)
				{
					if (showAlerts)
					{
						Cymetra.MessageBox.Alert("Wifi Only", "You must have a WiFi connection to download content. This can be disabled in settings.");
					}

					return false;
				}

				if (Reachability.InternetConnectionStatus() == NetworkStatus.NotReachable || !AppManager.Packages.IsPackageServerAvailable())
				{
					if (showAlerts)
					{
						Cymetra.MessageBox.Alert("Content Server Unreachable", "A connection cannot be made to the content server right now. Please try again or contact an administrator.");
					}

					return false;
				}

				return true;
			}
		}

		// properties

		public bool IsLoaded { get; private set; }

		// constructors

		public StartupController()
		{
			IsLoaded = false;
		}

		// functions

		public void Load(object context, Action<bool> callback)
		{
			// A repeat call reports false and still fires OnEndLoad.
			if (IsLoaded)
			{
				if (callback != null)
				{
					callback(false);
				}

				OnEndLoad();
				return;
			}

			OnBeginLoad();

			// load shell first

			LoadShellPackage(context, (success) =>
			{
				// On failure the caller's callback is never called, and the fatal OnError is the
				// only report.
				if (!success)
				{
					OnTrackerCleanup();

					Logging.NewEvent().Text("Error loading base package").Tags("error").Post();

					OnError("Error Loading Base Package", "The base package could not be loaded. This is most likely caused because your device doesn't have an internet connection.\n\nVerify your internet connection and restart.", true);
					return;
				}

				LoadAppContent((loaded) =>
				{
					OnTrackerCleanup();

					if (callback != null) 
					{
						callback(loaded);
					}
					
					// OnEndLoad runs after the caller's callback, and FinalInit runs last.
					// OnEndLoadContent in LoadAppContent fires only after this whole lambda
					// returns.
					OnEndLoad();

					FinalInit();
				});
			});
		}
		
		// events

		protected virtual void OnBeginLoad()
		{
		}
		
		protected virtual void OnEndLoad()
		{
		}
		
		protected virtual void OnBeginLoadShell()
		{
		}
		
		protected virtual void OnEndLoadShell()
		{
		}

		protected virtual void OnBeginUpdateShell()
		{
		}
		
		protected virtual void OnEndUpdateShell()
		{
		}
		
		protected virtual void OnBeginLoadContent()
		{
		}
		
		protected virtual void OnEndLoadContent()
		{
		}
		
		protected virtual void OnTrackerCleanup()
		{
		}
		
		protected virtual void OnError(string title, string description, bool fatal)
		{
		}

		// private functions

		private void LoadAppContent(Action<bool> callback)
		{
			Cymetra.Threading.InvokeOnWorkerThread(() => 
			{
				OnBeginLoadContent ();
				AppManager.Content.Load ();
				AppManager.Events.FireContentLoadingUpdate ("Done", 100);
			}, () => 
			{
				// IsLoaded is set before the callback runs, so the caller already sees the
				// controller as loaded.
				ThemeManager.EnsureCurrentTheme ();
				IsLoaded = true;

				if (callback != null)
				{
					callback(true);
				}
				
				OnEndLoadContent ();
			});
		}

		private void LoadShellPackage(object context, Action<bool> callback)
		{
			bool success = true;

			Cymetra.Threading.InvokeOnWorkerThread(() =>
			{
				// With no shell key configured, the worker returns at once. success stays true and
				// OnEndLoadShell is not raised.
				if (string.IsNullOrEmpty(AppManager.Config.ShellPackageKey))
				{
					// nothing to do

					return;
				}

				// OnBeginLoadShell is raised only when the shell is installed and auto-update is
				// on. OnEndLoadShell is raised for any configured key, even after an exception.
				try
				{
					var installer = new ShellInstaller();
					bool needsUpdate = false;

					if (!installer.IsInstalled)
					{
						// install

						Tracing.Trace("Shell package is not installed");

						needsUpdate = true;
					}
					else if (AppManager.Config.ShellAutoUpdate)
					{
						// check for update

						OnBeginLoadShell();

						if (installer.CheckForUpdates())
						{
							Tracing.Trace("Shell package has updates");

							needsUpdate = true;
						}
					}

					// update?

					if (needsUpdate)
					{
						OnBeginUpdateShell();

						success = installer.InstallOrUpdate(context);

						if (!success)
						{
							Tracing.Trace("Cannot Get Updates", "Update server is not available or cannot be reached.");
						}

						OnEndUpdateShell();
					}
					else
					{
						Tracing.Trace("Shell package is current ({0}), skipping install/update", installer.InstalledVersion);
					}
				}
				catch (Exception ex)
				{
					success = false;

					Tracing.TraceException(ex, "processing during splash screen");
				}

				OnEndLoadShell();
			}, () =>
			{
				// Runs after the worker finishes, so success holds the worker's final value.
				if (callback != null)
				{
					callback(success);
				}
			});
		}
		
		private void FinalInit()
		{
			AppManager.Users.Initialize(() =>
			{
				// Shows help only after user initialization completes, when the shell has no
				// sections and a help popup exists.
				if (AppManager.Content.Shell.Sections.Count == 0 && AppManager.Help.HasHelpPopup)
				{
					// no active content so show help popup on startup

					AppManager.Help.ShowHelpPopup();
				}
			});
		}
	}
}
