/*
 * Keeps track of content packages for the app: it caches which packages are installed and
 * available, keeps a persisted list of pending updates, and runs install, update, uninstall and
 * reset actions. Each operation builds a short-lived PackagerWrapper that forwards the packager's
 * log and status events back into this manager. The manager rescales those events into overall
 * progress and re-raises them to subscribers. Actions run between BeginAction and EndAction, which
 * pause the background update timer and reset the stage counter. Multi-part packages are handled
 * by reading a base package's content.xml for asyncDependency entries; each part is then installed
 * and its contents folder merged into the base package.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Android.Util;

using Cymetra;
using Cymetra.And;
using Cymetra.And.Packaging;
using Cymetra.Network;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace Cyvetix.Ios
{
	/// <summary>
	/// Manager for holding package responses (i.e. caches list of available and installed packages)
	/// </summary>
	public class PackageManager : Disposable
	{
		#region Private data

        /// <summary>
        /// Pending updates, mapping package id to the newer version string. Keys are compared
        /// without regard to case. ReadUpdates may replace this dictionary with the copy saved in
        /// settings, and CheckForUpdates swaps in a freshly built one.
        /// </summary>
        private SerializableDictionary<string, string> _updates
			= new SerializableDictionaryWithCaseInsensitiveStringKey<string>();

		/// <summary>
		/// Lazily filled caches keyed by package id. Null means "not loaded yet"; ResetCaches sets
		/// them back to null so the next read queries the packager again.
		/// </summary>
		private Dictionary<string, PackageRef> _installed;
		private Dictionary<string, PackageRef> _available;
        /// <summary>
        /// The startup timer fires the first background check. The updates timer schedules each
        /// later check. CleanupUpdatesWorker disposes and clears both.
        /// </summary>
        private Timer _startupTimer;
        private Timer _updatesTimer;
        private bool _autoUpdates;
		/// <summary>
		/// _updateLock serializes the two update-check methods. m_installLock serializes
		/// InstallMultiPartPackage calls.
		/// </summary>
		private object _updateLock = new object();
		private object m_installLock = new object();

        /// <summary>
        /// Parsed asyncDependency entries of one base package's content.xml. Null until first
        /// parsed, or after a parse failure.
        /// </summary>
        private List<AsyncDependencyInfo> asyncDependencies;

		#endregion

        /// <summary>
        /// Number of progress stages an install is split into. InternalStatusChangeListener divides
        /// 100% evenly across these stages.
        /// </summary>
        public int InstallStages = 2;
        public int UninstallStages = 1;

		#region Events

		public event EventHandler UpdatesChanged;
        public event EventHandler UpdatesChecked;
        public event EventHandler PackagesChanged;

        public enum PackageType
        {
            Unknown = -1,
            BaseImg = 0,
            Html = 1,
            Specials = 2,
            Punchcards = 3,
            Menu = 4,
            Gallery = 5,
            Products = 6,
            Services = 7
        }

        /// <summary>
        /// Classifies a package id by its suffix, ignoring case. For example, "Shop-Base-Img"
        /// lowercases to "shop-base-img" and returns BaseImg. An id with none of the listed
        /// suffixes returns Unknown. A null id throws on the ToLower call.
        /// </summary>
        public static PackageType PackageIDToPackageType(string sID)
        {
            if (sID.ToLower().EndsWith("-html"))
                return PackageType.Html;
            if (sID.ToLower().EndsWith("-menu"))
                return PackageType.Menu;
            if (sID.ToLower().EndsWith("-punchcards"))
                return PackageType.Punchcards;
            if (sID.ToLower().EndsWith("-specials"))
                return PackageType.Specials;
            if (sID.ToLower().EndsWith("-gallery"))
                return PackageType.Gallery;
            if (sID.ToLower().EndsWith("-base-img"))
                return PackageType.BaseImg;
            if (sID.ToLower().EndsWith("-products"))
                return PackageType.Products;
            if (sID.ToLower().EndsWith("-services"))
                return PackageType.Services;
            return PackageType.Unknown;
        }

        /// <summary>
        /// Inverse of PackageIDToPackageType: gives the suffix that is appended to a base id to
        /// form a part's id. Unknown, or any unlisted value, yields an empty suffix, so the lookup
        /// id becomes just the base id.
        /// </summary>
        private static string PackageTypeIDToString(PackageType pt)
        {
            switch (pt)
            {
                case (PackageType.BaseImg):
                    return "-base-img";

                case (PackageType.Html):
                    return "-html";

                case (PackageType.Menu):
                    return "-menu";

                case (PackageType.Punchcards):
                    return "-punchcards";

                case (PackageType.Specials):
                    return "-specials";

                case (PackageType.Gallery):
                    return "-gallery";

                case (PackageType.Products):
                    return "-products";

                case (PackageType.Services):
                    return "-services";
            }
            return "";
        }

		public delegate void LogMessageHandler(object sender, LogMessageEventArgs data);
		public event LogMessageHandler LogMessage;
		public delegate void StatusChangeHandler(object sender, StatusChangeEventArgs data);
		public event StatusChangeHandler StatusChange;

		#endregion

		#region Syetem

		/// <summary>
		/// Creates a new instance
		/// </summary>
		public PackageManager()
		{
			// Defaults: no check running, idle, release packages only, and network work limited to
			// wifi. The saved update list is loaded before the instance is used.
			IsCheckingUpdates   = false;
			State               = PackagerState.Idle;
			AllowPrereleasePackages   = false;
            WifiOnly            = true;

			ReadUpdates();
		}

		protected override void Dispose(bool disposing)
		{
            // Timers exist only after StartBackgroundUpdateChecks, so cleanup is skipped
            // otherwise.
            if (disposing && _autoUpdates)
			{
				CleanupUpdatesWorker();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the current state of the repository
		/// </summary>
        public PackagerState State { get; private set; }

        /// <summary>
        /// Gets or sets the URL to the package service
        /// </summary>
        public string PackageServerUrl { get; set; }

        /// <summary>
        /// Gets ot sets whether to limit install/updates to only when on wifi
        /// </summary>
        public bool WifiOnly { get; set; }

        /// <summary>
        /// Gets or sets whether to include pre-release packages from the server
        /// </summary>
        public bool AllowPrereleasePackages { get; set; }

        /// <summary>
        /// Debug mode is simply pre-release mode. TimedCheckForUpdates reads it when choosing a
        /// check interval.
        /// </summary>
        public bool IsDebugMode
        {
            get { return AllowPrereleasePackages; }
        }

		#endregion

        #region IsPackageServerAvailable method

        public bool IsPackageServerAvailable()
        {
            // The Uri constructor throws when PackageServerUrl is null or not an absolute URI.
            // Only host and port are probed; the path is ignored.
            Uri serverUri = new Uri(PackageServerUrl);
            return Reachability.IsHostReachable(serverUri.Host, serverUri.Port);
        }

        #endregion

		#region GetNewPackager method

		private PackagerWrapper GetNewPackager()
		{
			// Each call makes a new wrapper, which subscribes this manager's listeners. Callers
			// wrap it in using so that Dispose unsubscribes them again.
			return new PackagerWrapper(this, PackageServerUrl, WifiOnly) { ShowPrerelease = AllowPrereleasePackages };

		}

		#endregion


        #region InstalledPackageIds Property
        public string[] InstalledPackageIds
        {
            get
            {
                // Unlike Installed, this queries the packager on every read and does not use the
                // cache.
                List<string> ids = new List<string>();
                using (var packager = GetNewPackager())
                {
                    foreach (PackageRef pref in packager.GetInstalledPackages())
                    {
                        ids.Add(pref.Id);
                    }

                }
                return ids.ToArray();
            }
        }
        #endregion

        #region IsMultiPartPackage method

        public bool IsMultiPartPackage(string id)
        {
            // The answer reflects whichever package first filled the dependency cache, since later
            // ids are not re-read. A missing or unparsable content.xml leaves the list null,
            // giving false.
            GetAsyncDependenciesFromContent(id);

            if (asyncDependencies != null && asyncDependencies.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region GetAsyncDependenciesFromContent Method
        /// <summary>
        /// The list is built only once per instance. Later calls reuse it, whatever package id they
        /// pass. A read or parse failure leaves it null, so the next call reads the file again.
        /// </summary>
        private void GetAsyncDependenciesFromContent(string sPackageID)
        {
            if (asyncDependencies != null)
                return;

            asyncDependencies = new List<AsyncDependencyInfo>();

            #region Get the async dependencies
            using (var packager = GetNewPackager())
            {
                // The file is expected at <PackageFolder>/<package id>/content.xml.
                string sContentFile = System.IO.Path.Combine(packager.PackageFolder, sPackageID, "content.xml");

                try
                {
                    // Every non-ASCII character is stripped before parsing, so for example "café"
                    // becomes "caf". UTF-8 decoding errors and any such characters therefore
                    // cannot reach XDocument.Parse.
                    XDocument doc = XDocument.Parse(Regex.Replace(File.ReadAllText(sContentFile, System.Text.Encoding.UTF8), @"[^\u0000-\u007F]", string.Empty));
                    var asyncDepElements = doc.Descendants("asyncDependency").ToArray();
                    if (asyncDepElements.Length > 0)
                    {
                        // The installed ids are fetched once, before the loop, rather than for
                        // each entry.
                        string[] installedPackages = this.InstalledPackageIds;

                        foreach (XElement xe in asyncDepElements)
                        {
                            AsyncDependencyInfo info = new AsyncDependencyInfo();

                            // An element without an id attribute throws here, which lands in the
                            // catch and discards the whole list.
                            info.sPackageID = xe.Attribute("id").Value;

                            #region *** clientDownload attribute
                            XAttribute clientDownloadAttribute = xe.Attribute("clientDownload");
                            if (clientDownloadAttribute != null)
                            {
                                string sDownload = clientDownloadAttribute.Value;
                                if (!String.IsNullOrEmpty(sDownload))
                                {
                                    // Only "true" in any letter case, or "1", enable client
                                    // download. Any other value, or a missing attribute, leaves
                                    // the default.
                                    if (sDownload.ToLower().Equals("true") || sDownload.Equals("1"))
                                    {
                                        info.bClientDownload = true;
                                    }
                                }
                            }
                            #endregion

                            // A part counts as loaded when its id exactly matches (case-sensitive)
                            // an installed package id at the time the list was built.
                            if (installedPackages.FirstOrDefault(o => o.Equals(info.sPackageID)) != null)
                            {
                                info.bIsLoaded = true;
                            }
                            asyncDependencies.Add(info);
                        }

                    }
                }
                catch (Exception ex)
                {
                    asyncDependencies = null;
                }
            }
            #endregion
        }
        #endregion

        #region AsyncDependencyInfo Property
        /// <summary>
        /// Exposes the cached list itself, not a copy, so it may be null before any lookup or after
        /// a failed parse.
        /// </summary>
        public List<AsyncDependencyInfo> AsyncDependencyInfo
        {
            get
            {

                return asyncDependencies;
            }
        }
        #endregion

        #region GetIDForType method

        /// <summary>
        /// Returns the part id for a type only if the base package declares it, else null. Example:
        /// id "shop-v2" with Menu gives "shop" + "-menu" = "shop-menu", which must appear among the
        /// asyncDependency ids. Every "-v2" in the id is removed, not only a trailing one.
        /// </summary>
        public string GetIDForType(string id, PackageType pt)
        {
            string returnID = null;

            string sCheckType = id.Replace("-v2", "") + PackageTypeIDToString(pt);

            GetAsyncDependenciesFromContent(id);

            if (asyncDependencies != null && asyncDependencies.Count > 0)
            {
                var adi = asyncDependencies.FirstOrDefault(o => o.sPackageID.Equals(sCheckType));
                if (adi != null)
                {
                    returnID = adi.sPackageID;
                }
            }

            return returnID;
        }

        #endregion

        #region IsPackageTypeInstalled method

        /// <summary>
        /// Answers from the bIsLoaded flag cached at parse time, as later updated by
        /// InstallMultiPartPackage. An undeclared part, or no readable content.xml, gives false.
        /// </summary>
        public bool IsPackageTypeInstalled(string sId, PackageType pt)
        {
            GetAsyncDependenciesFromContent(sId);

            if (asyncDependencies != null)
            {
                string sCheckType = sId.Replace("-v2", "") + PackageTypeIDToString(pt);

                var adi = asyncDependencies.FirstOrDefault(o => o.sPackageID.Equals(sCheckType));
                if (adi == null)
                {
                    return false;
                }
                else
                {
                    return adi.bIsLoaded;
                }

                
            }

            return false;
        }

        #endregion

        #region InstallMultiPartPackage method

        /// <summary>
        /// Installs the part named base id (minus "-v2") plus the type suffix. It then moves that
        /// part's contents folder into the base package's contents folder and marks the part
        /// loaded. If the part is already loaded, nothing is installed and false is returned.
        /// Exceptions are logged and also give false.
        /// </summary>
        public bool InstallMultiPartPackage(string sID, PackageType pt)
        {
            bool bIsInstalled = false;
            lock (m_installLock)
            {
                try
                {
                    string sCheckType = sID.Replace("-v2", "") + PackageTypeIDToString(pt);

                    if (!IsPackageTypeInstalled(sID, pt))
                    {
                        using (var packager = GetNewPackager())
                        {
                            // The part is installed by id with no version given; the meaning of
                            // the true flag lies in Packager.
                            bIsInstalled = packager.InstallPackage(sCheckType, null, true);

                            if (bIsInstalled)
                            {
                                string sSubDir = System.IO.Path.Combine(packager.PackageFolder, sCheckType, "contents");
                                string sNewdir = System.IO.Path.Combine(packager.PackageFolder, sID, "contents");
                                // The part's files are merged into <base id>/contents, and the
                                // part's own contents folder is deleted. Readers only need to look
                                // in the base package's folder.
                                Packager.DirectoryCopy(sSubDir, sNewdir, true);
                                System.IO.Directory.Delete(sSubDir, true);

                                // The cached flag is updated so that later IsPackageTypeInstalled
                                // calls see the part without re-reading content.xml.
                                var adi = asyncDependencies.FirstOrDefault(o => o.sPackageID.Equals(sCheckType));
                                if (adi != null)
                                {
                                    adi.bIsLoaded = bIsInstalled;
                                }
                            }
                        }
                    }


                }
                catch (Exception e)
                {
                    global::Android.Util.Log.Debug("Vanity", "Exception installing " + sID + ": " + e.Message);
                   
                }

                return bIsInstalled;
            }
        }

        #endregion

        #region Updates

        #region Properties

		/// <summary>
		/// Gets a list of updates available. The string keys are the package IDs and the string values are the versions.
		/// </summary>
        public Dictionary<string, string> Updates
        {
            // Returns the live dictionary, not a copy. UpdateAll enumerates it directly, so
            // entries must not be removed while that loop runs.
            get
            {
                return _updates;

            }
        }

        #endregion

        #region Persistence

        /// <summary>
        /// Serializes the update dictionary to XML and stores the text under the "PackageUpdates"
        /// setting, where ReadUpdates finds it.
        /// </summary>
        private void WriteUpdates()
        {
            XmlSerializer x = new XmlSerializer(typeof(SerializableDictionaryWithCaseInsensitiveStringKey<string>));
            using (var writer = new StringWriter())
            {
                x.Serialize(writer,_updates);
                Settings.SetString("PackageUpdates", writer.ToString());
                writer.Close();
            }
        }

        /// <summary>
        /// Restores the dictionary saved by WriteUpdates. An empty setting or a deserialization
        /// error leaves the current (initially empty) dictionary in place.
        /// </summary>
        private void ReadUpdates()
        {
            try
            {
                string cachedUpdates = Settings.GetString("PackageUpdates", "");
                if (!string.IsNullOrEmpty(cachedUpdates))
                {
                    using(var reader = new StringReader(cachedUpdates))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionaryWithCaseInsensitiveStringKey<string>));
                        _updates = (SerializableDictionaryWithCaseInsensitiveStringKey<string>)serializer.Deserialize(reader);
                        reader.Close();
                    }                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stored separately in settings rather than read from _updates.Count. PersistUpdatesChange
        /// and CheckForUpdates keep the two in step.
        /// </summary>
        public int UpdatesAvailable
        {
            get
            {
                return Settings.GetInt("PackageUpdatesCount", 0);
            }
            private set
            {

                Settings.SetInt("PackageUpdatesCount", value);
            }
        }

        /// <summary>
        /// With no version, reports whether any update is listed for the id. With a version, it is
        /// true only when the listed version is newer. For example, a listed "1.2.0" against 1.1.0
        /// gives true, and against 1.2.0 gives false.
        /// </summary>
        public bool HasUpdate(string packageId, SemanticVersion packageVersion = null)
        {
            if (_updates.ContainsKey(packageId))
            {
                if (packageVersion == null)
                {
                    return true;
                }
                return new SemanticVersion(_updates[packageId]) > packageVersion;
            }
            return false;
        }
        
        /// <summary>
		/// Gets or sets the date of the last update check. Set to null to invalidate
		/// </summary>
		public DateTime? LastUpdateCheck
        {
            get
            {
                // Stored with DateTime.ToString and read back with DateTime.Parse, both under the
                // current culture. An empty setting means no check has been recorded.
                DateTime? date = null;
                string cachedDate = Settings.GetString("PackageUpdatesLastCheck", "");
                if (!string.IsNullOrEmpty(cachedDate))
                {
                    date = DateTime.Parse(cachedDate);
                }
                return date;
            }
            private set
            {
                Settings.SetString("PackageUpdatesLastCheck", value.HasValue?value.Value.ToString():"");
            }
        }

        /// <summary>
        /// Gets whether an update check is currently in progress
        /// </summary>
        public bool IsCheckingUpdates { get; private set; }

        /// <summary>
        /// Every change to the update list goes through here, so the saved XML and the saved count
        /// follow the dictionary together.
        /// </summary>
        private void PersistUpdatesChange()
        {
            WriteUpdates();
            UpdatesAvailable = _updates.Count;
        }

        protected void RemovePackageFromUpdates(string key)
        {
            _updates.Remove(key);
            PersistUpdatesChange();
        }

        protected void RemovePackagesFromUpdates(List<string> keys)
        {
            foreach (var key in keys)
            {
                _updates.Remove(key);
            }
            PersistUpdatesChange();
        }

        public void ClearUpdates()
        {
            _updates.Clear();
            PersistUpdatesChange();
        }

        #endregion

        #region CheckForUpdates

		/// <summary>
		/// Check server for updates. Outputs status/progress via registered event handlers
		/// </summary>
		/// <returns>The number of updates available</returns>
		public int CheckForUpdates()
		{
            // An unreachable server returns the last saved count. A check already in progress
            // returns 0, without waiting for it.
            if (!IsPackageServerAvailable())
            {
                return this.UpdatesAvailable;
            }
            else if (IsCheckingUpdates)
			{
				return 0;
			}
			lock (_updateLock)
			{
				IsCheckingUpdates = true;
				DateTime start = DateTime.Now;

				Tracing.Trace("Starting to check for content updates...");

			    NetworkActivity.IsActive = true;
				try
				{
                    // Keys before the check, kept so the update list can be compared afterwards.
                    List<string> oldIds = _updates.Select(kv => kv.Key).ToList();
                    
					var newUpdates = new SerializableDictionaryWithCaseInsensitiveStringKey<string>();
					using (var packager = GetNewPackager())
					{
						
						// Only installed packages are compared. A package is listed when the
						// server's latest version is strictly greater than the installed one.
						foreach (var package in packager.GetInstalledPackages())
						{
                            SemanticVersion updateVersion = packager.GetLatestVersion(package.Id);
							if (updateVersion != null && updateVersion > package.Version)
							{
								newUpdates.Add(package.Id, updateVersion.ToString());
							}
						}
					}
					UpdatesAvailable = newUpdates.Count;
					// The old dictionary is replaced rather than edited, so entries for packages
					// no longer behind are dropped.
					_updates = newUpdates;
					WriteUpdates();
					LastUpdateCheck = DateTime.Now;
					double elapsedSeconds = (DateTime.Now - start).TotalSeconds;
					Tracing.Trace(string.Format("Content update check completed in {0} second, found {1} update(s)", elapsedSeconds, _updates.Count));

                    List<string> newIds = _updates.Select(kv => kv.Key).ToList();
					// The symmetric difference of ids. For example, old {a, b} and new {b, c} give
					// {c, a}, a count of 2. A listed id whose target version merely changed does
					// not count.
					IEnumerable<string> changedIds = (from x in newIds where !oldIds.Any(x1 => x1 == x) select x)
					   .Union(from x in oldIds where !newIds.Any(x1 => x1 == x) select x);

					if (changedIds.Count() > 0)
					{
						Tracing.Trace(string.Format("Content update check found {0} new update(s)", changedIds.Count()));
						// UpdatesChanged is raised on a worker thread with null sender and args.
						// UpdatesChecked is raised on the main thread.
						Threading.InvokeOnWorkerThread(() =>
						{
							Tracing.Trace("Trying to run UpdatesChanged()");
							if (UpdatesChanged != null)
							{
								Tracing.Trace("Running UpdatesChanged()");
								UpdatesChanged(null, null);
							}
						}, null);
					}
				}
				catch (Exception ex)
				{
					// On failure the update list and saved state keep whatever had been set before
					// the exception.
					Tracing.Trace("### ERROR CHECKING UPDATES: {0}", ex.Message);
				}
				finally
				{
                    NetworkActivity.IsActive = false;
					// Raised whether the check succeeded or failed, so listeners can always clear
					// a "checking" indicator.
					Threading.InvokeOnMainThread(() =>
					{
					    if (UpdatesChecked != null)
					    {
					        UpdatesChecked(this, null);
					    }
					});
					IsCheckingUpdates = false;
				}
			}
			return UpdatesAvailable;
		}

        #endregion
		
		#region CheckForUpdate
		/// <summary>
		/// Checks one package and adjusts only its entry. The result is whether the server reports
		/// an update. Unlike CheckForUpdates, it does not test server reachability first and does
		/// not return early while another check runs; it waits on the lock.
		/// </summary>
		public bool CheckForUpdate(string id, string version)
		{
			bool ret = false;
			lock(_updateLock)
			{
				try
				{
                    IsCheckingUpdates = true;
					DateTime start = DateTime.Now;

					Tracing.Trace("Starting to check for '" + id + "' update...");

                    NetworkActivity.IsActive = true;
					using (var packager = GetNewPackager())
					{
						ret = packager.IsUpdateAvailable(id, null, false);
						double elapsedSeconds = (DateTime.Now - start).TotalSeconds;
						Tracing.Trace(string.Format("'" + id + "' update check completed in {0} second, {1} update", elapsedSeconds, (ret?"found":"did not find")));
					}
						
					bool oldRet = _updates.ContainsKey(id);

					// No update means the entry is removed. A new update is added with the
					// caller's version string. An entry that already exists keeps its old value.
					if(ret == false)
					{
						_updates.Remove(id);
					}
					else if(oldRet == false)
					{
						_updates.Add(id, version);
					}

					// Fires only when the entry's presence flipped. For example, ret true and not
					// listed before fires; ret true and already listed does not.
					if((ret == true && oldRet == false) || (ret == false && oldRet != false))
					{
					    Tracing.Trace("PackageManager:CheckForUpdate() called, calling UpdateChanged(null,null)");
                        Threading.InvokeOnMainThread(() =>
                        {
                            if (UpdatesChanged != null)
                            {
                                UpdatesChanged(null, null);
                            }
                        });
					}
				}
				catch (Exception ex)
				{
					Tracing.Trace("### ERROR CHECKING UPDATES: {0}", ex.Message);
				}
				finally
				{
                    NetworkActivity.IsActive = false;
					Threading.InvokeOnMainThread(() =>
					{
					    if (UpdatesChecked != null)
					    {
					        UpdatesChecked(this, null);
					    }
					});
                    IsCheckingUpdates = false;
				}
			}
			return ret;
        }
        #endregion

        #endregion
		
		#region Background Update Check
	    /// <summary>
	    /// Calling this again has no effect; the _autoUpdates flag also tells Dispose whether there
	    /// are timers to clean up.
	    /// </summary>
	    public void StartBackgroundUpdateChecks()
	    {
	        if (_autoUpdates)
	            return;

	        _autoUpdates = true;
	        InitUpdatesWorker();
	    }

	    private void InitUpdatesWorker()
	    {
	        UpdatesPaused = false;
	        // The first check is triggered through a separate startup timer. Later checks use
	        // _updatesTimer.
	        _startupTimer = new Timer(15, TimedCheckForUpdates);
	    }

	    private void TimedCheckForUpdates()
	    {
            // Both timers are cancelled on entry. This run then creates the next timer itself, so
            // the checks form a chain of one-shot timers.
            CleanupUpdatesWorker();
	        
            double updateTime = 10;

            var debugMode = IsDebugMode;
            var noWifi = !Availability.HasWifi;
            var hasWifi = Availability.HasWifi;
	        if (noWifi && !debugMode)
	        {
                updateTime = 1440;
	        }
	        else if (noWifi && debugMode)
	        {
                updateTime = 30;
	        }
            else if (hasWifi && !debugMode)
            {
                updateTime = 1440;
            }
            else if (hasWifi && debugMode)
            {
                updateTime = 1; 
	        }
	        updateTime = 2;

	        bool doChecks = false;
	        // The "updateTime" setting holds when the last timed check finished. A check runs when
	        // none is recorded, when the value cannot be parsed, or when at least 30 minutes have
	        // passed.
	        string sLastUpdateTime = Settings.GetString("updateTime", "");
	        if (!String.IsNullOrEmpty(sLastUpdateTime))
	        {
	            try
	            {
                    DateTime DateLastUpdateTime = DateTime.Parse(sLastUpdateTime);

                    TimeSpan timeSpan = DateTime.Now.Subtract(DateLastUpdateTime);

                    if (timeSpan.TotalMinutes >= 30)
	                {
	                    doChecks = true;
	                }
	            }
	            catch (Exception ex)
	            {
                    doChecks = true;
                }
            }
            else
	        {
                doChecks = true;
            }

	        if (doChecks)
	        {
	            // The check is skipped while an install or other action has paused updates, or
	            // when there is no internet. The second delegate records the finish time and arms
	            // the next timer with updateTime × 60 (2 gives 120).
	            Threading.InvokeOnWorkerThread(
	                () =>
	                    {
	                        if (!UpdatesPaused && Availability.HasInternet)
	                        {
	                            CheckForUpdates();
	                        }
	                    },
	                () =>
	                    {
	                        Settings.SetString("updateTime", DateTime.Now.ToString());
                            _updatesTimer = new Timer((int)(updateTime * 60), TimedCheckForUpdates);
	                    });

	        }
	        else
	        {
                // Too soon since the last check: no network work, just schedule the next timer.
                _updatesTimer = new Timer((int)(updateTime * 60), TimedCheckForUpdates);
	        }

	        Threading.InvokeOnWorkerThread(
	            () =>
	                {
	                    if (!UpdatesPaused && Availability.HasInternet)
	                    {
	                        CheckForUpdates();
	                    }
	                },
	            () =>
                    {
                        _updatesTimer = new Timer((int)(updateTime * 60), TimedCheckForUpdates);
	                });
	    }

	    /// <summary>
	    /// Invalidates and disposes each timer and nulls the field, so a second call does nothing.
	    /// </summary>
	    private void CleanupUpdatesWorker()
	    {
	        if (_startupTimer != null)
	        {
	            _startupTimer.Invalidate();
	            _startupTimer.Dispose();
	            _startupTimer = null;
	        }
	        if (_updatesTimer != null)
	        {
	            _updatesTimer.Invalidate();
	            _updatesTimer.Dispose();
	            _updatesTimer = null;
	        }
        }

		/// <summary>
		/// Set by BeginAction and cleared by EndAction, so timed checks do not run while packages
		/// are being changed.
		/// </summary>
		public bool UpdatesPaused
		{
            get;
            set;
		}

		#endregion
		#region Installed

		/// <summary>
		/// The first read fills the cache from the packager. Each read returns a new list, so
		/// callers may modify it freely. Two installed packages with the same id would make
		/// Dictionary.Add throw.
		/// </summary>
		public List<PackageRef> Installed
		{
			get
			{
				if (_installed == null)
				{
					_installed = new Dictionary<string, PackageRef>();
					using (var packager = GetNewPackager())
					{
						foreach (var package in packager.GetInstalledPackages())
						{
													
							_installed.Add(package.Id, package);
						}
					}
				}
				return _installed.Select(kv => kv.Value).ToList();
			}
		}

		/// <summary>
		/// Null or empty ids give false. Ids are matched exactly, and a given version must equal
		/// the installed one, not merely be lower or higher.
		/// </summary>
		public bool IsInstalled(string packageId, SemanticVersion packageVersion = null)
		{
			if (string.IsNullOrEmpty(packageId))
			{
				return false;
			}
			var match = Installed.Where(p => p.Id == packageId).FirstOrDefault();
			if (match == null)
			{
				return false;
			}
			if (packageVersion == null)
			{
				return true;
			}
			return match.Version == packageVersion;
		}

		#endregion

		#region Available

		/// <summary>
		/// Same lazy caching as Installed, but filled from the server's available list with the
		/// true argument.
		/// </summary>
		public List<PackageRef> Available
		{
			get
			{
				if (_available == null)
				{
					_available = new Dictionary<string, PackageRef>();
					using (var packager = GetNewPackager())
					{
						foreach (var package in packager.GetAvailablePackages(true))
						{
							
							_available.Add(package.Id, package);
						}
					}
				}
				return _available.Select(kv => kv.Value).ToList();
			}
		}

		/// <summary>
		/// Same rules as IsInstalled, but against the Available cache; the first call may hit the
		/// server.
		/// </summary>
		public bool IsAvailable(string packageId, SemanticVersion packageVersion = null)
		{
			if (string.IsNullOrEmpty(packageId))
			{
				return false;
			}
			var match = Available.Where(p => p.Id == packageId).FirstOrDefault();
			if (match == null)
			{
				return false;
			}
			if (packageVersion == null)
			{
				return true;
			}
			return match.Version == packageVersion;
		}

		#endregion

		#region PackageChange handlers

		private void PackagerLogMessageListener(object sender, LogMessageEventArgs data)
		{
			// During an install, each "Extracting " log line from the packager advances
			// CurrentStage. This shifts the progress into the next slice of the overall bar.
			if (State == PackagerState.Installing && data.MessageText.StartsWith("Extracting "))
			{
				CurrentStage += 1;
			}
			InternalLogMessagehandler(data);
		}

		private void PackagerStatusChangeListener(object sender, StatusChangeEventArgs data)
		{
			InternalStatusChangeListener(data);
		}

		private void SetupPackageListeners(Packager packager)
		{
			packager.LogMessage += PackagerLogMessageListener;
			packager.StatusChange += PackagerStatusChangeListener;
		}

		private void ClearPackageListeners(Packager packager)
		{
			packager.LogMessage -= PackagerLogMessageListener;
			packager.StatusChange -= PackagerStatusChangeListener;
		}

		private void InternalLogMessagehandler(LogMessageEventArgs data)
		{
			// CurrentMessageLog is null until the first BeginAction, so messages before any action
			// are only forwarded to listeners.
			if (CurrentMessageLog != null)
			{
				CurrentMessageLog.Add(data.MessageText);
			}
			if (LogMessage != null)
			{
				LogMessage(null, data);
			}
		}

		private void InternalStatusChangeListener(StatusChangeEventArgs data)
		{
			if (State == PackagerState.Installing)
			{
				// Maps a stage's percentage onto the whole install. For example, with
				// InstallStages 2, CurrentStage 2 and PercentComplete 50: each stage is worth 0.5,
				// 50 points are already done, so overall is 50 × 0.5 + 50 = 75. In stage 1 the
				// same 50 gives 25.
				if (data.PercentComplete != -1)
				{
					float stageCompletionRate = 1.0f / InstallStages;
					float pointsPreviouslyCompleted = 100.0f * stageCompletionRate * (CurrentStage - 1);
					data.OverallPercentComplete = (int)(data.PercentComplete * stageCompletionRate + pointsPreviouslyCompleted);
				}
			}
            else
            {
                // Outside an install, percentages are forced to -1, so listeners show no progress
                // value for uninstall or idle messages.
                data.OverallPercentComplete = -1;
                data.PercentComplete = -1;
            }
			if (StatusChange != null)
			{
				StatusChange(null, data);
			}
		}

		public void WriteLogMessage(string format, params object[] args)
		{
			InternalLogMessagehandler(new LogMessageEventArgs(string.Format(format, args)));
		}

		public void WriteStatusChange(string status, int percentComplete = -1, int percentCompleteOverall = -1)
		{
			InternalStatusChangeListener(new StatusChangeEventArgs(status, percentComplete, percentCompleteOverall));
		}

		public void WriteStatusFailed(string status)
		{
            WriteStatusChange(status);
			// Sends the status text and then lets a subclass react through OnPackageActionFailed,
			// with no exception attached.
			OnPackageActionFailed(status, null);
		}

		#endregion

		#region Package Actions

		protected void PackagesHaveChanged()
		{
			// Listeners are notified on the main thread. The subclass hook OnPackagesChanged runs
			// right away on the calling thread.
			Threading.InvokeOnMainThread(() =>
			{
				if (PackagesChanged != null)
				{
					PackagesChanged(this, null);
				}
			});
			OnPackagesChanged();
		}

        public void PackagesHaveChangedEx()
        {
            Threading.InvokeOnMainThread(() =>
            {
                if (PackagesChanged != null)
                {
                    PackagesChanged(this, null);
                }
            });
            OnPackagesChanged();
        }

		/// <summary>
		/// Drops both caches before notifying, so handlers that read Installed or Available get
		/// fresh data.
		/// </summary>
		public void Refresh()
		{
			ResetCaches();
			PackagesHaveChanged();
		}

		protected void ResetCaches()
		{
			_installed = null;
			_available = null;
		}

        public void ResetCachesEx()
        {
            _installed = null;
            _available = null;
        }

		public int CurrentStage { get; set; }

		public List<string> CurrentMessageLog { get; private set; }

		/// <summary>
		/// Starts an action: pauses timed update checks, resets the stage count, starts a fresh
		/// message log and sets State. This makes the progress listeners treat the events as part
		/// of this action.
		/// </summary>
		protected void BeginAction(PackagerState state)
		{
			UpdatesPaused = true;
			CurrentStage = 0;
			CurrentMessageLog = new List<string>();
			State = state;
		}

		/// <summary>
		/// Called from finally blocks, so updates resume and State returns to Idle even after a
		/// cancel, failure or exception.
		/// </summary>
		protected void EndAction()
		{
			UpdatesPaused = false;
			State = PackagerState.Idle;
		}

		#region Install

		public bool Install(string packageId)
		{
			BeginAction(PackagerState.Installing);
			try
			{
                WriteStatusChange("Installing '" + packageId + "'");
				WriteLogMessage("Installing '{0}'", packageId);
                using (var packager = GetNewPackager())
                {
                    // A subclass may veto the install. That path reports "Install cancelled" and
                    // returns false, and EndAction still runs.
                    if (!OnPreInstall(packageId, null))
                    {
                        WriteStatusFailed("Install cancelled");
                        return false;
                    }
                    // Stage 1 starts before the packager runs. Its "Extracting" messages then move
                    // progress into stage 2.
                    CurrentStage += 1;
                    if (!packager.InstallPackage(packageId, null, false))
                    {
                        WriteStatusFailed("Install failed");
                        return false;
                    }
                    // Caches are cleared before OnPostInstall, so the hook sees the new package in
                    // Installed.
                    ResetCaches();
                    OnPostInstall(packageId, null);
                }
				PackagesHaveChanged();
				WriteStatusChange("Install complete");
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Install '{0}'", packageId), ex);
				return false;
			}
			finally
			{
				EndAction();
			}
			return true;
		}

		#endregion

        #region PreInstallUpdateOptional method


        /// <summary>
        /// Installs a package from a local file unless that version is already installed. It then
        /// moves its contents folder into the base package's contents, when the two differ.
        /// bCauseUpdates decides whether caches are cleared, the post-install hook runs and
        /// PackagesHaveChanged is raised. Exceptions go to OnPackageActionFailed rather than the
        /// caller.
        /// </summary>
        public void PreInstallUpdateOptional(string sBaseID, string packageId, string version, string file, bool bCauseUpdates)
        {
            BeginAction(PackagerState.Installing);

            try
            {
                Log.Debug("Vanity", "PackageManager:PreInstallUpdateOptional: Installing: " + packageId);
                WriteStatusChange("Installing '" + packageId + "'");
                WriteLogMessage("Installing '{0}'", packageId);
                using (var packager = GetNewPackager())
                {
                    if (!packager.IsInstalled(packageId, version))
                    {
                        if (!OnPreInstall(packageId, null))
                        {
                            WriteStatusFailed("Install cancelled");
                            return;
                        }
                        CurrentStage += 1;
                        packager.InstallPackageFromFile(packageId, version, file);

                        string sSubDir = System.IO.Path.Combine(packager.PackageFolder, packageId, "contents");
                        string sNewdir = System.IO.Path.Combine(packager.PackageFolder, sBaseID, "contents");
                        
                        // When packageId equals sBaseID the two paths are the same folder, and
                        // copying onto itself and then deleting it is avoided.
                        if (!sSubDir.Equals(sNewdir))
                        {
                            Log.Debug("Vanity", "Copying folders:\r\nFrom:" + sSubDir + "\r\nTo:" + sNewdir);
                            try
                            {
                                Packager.DirectoryCopy(sSubDir, sNewdir, true);
                                Directory.Delete(sSubDir, true);
                            }
                            catch (Exception e)
                            {
                                // A failed move is only logged; the install itself still counts as
                                // done.
                                Log.Debug("Vanity", "Exception moving folder:" + e.Message);
                            }
                        }
                        if (bCauseUpdates)
                        {
                            ResetCaches();
                            OnPostInstall(packageId, null);
                        }
                    }
                }
                if (bCauseUpdates)
                {
                    PackagesHaveChanged();
                }
                // Reported even when the package was already installed and nothing was done.
                WriteStatusChange("Install complete");
            }
            catch (Exception ex)
            {
                OnPackageActionFailed(string.Format("Preinstall '{0}-{1}', '{2}", packageId, version, file), ex);
            }
            finally
            {
                EndAction();
            }
        }

        #endregion

        #region PreInstall - for pre-installed packages
        /// <summary>
        /// Installs a bundled package file when that version is not installed yet. Unlike
        /// PreInstallUpdateOptional, it always notifies PackagesChanged, even when nothing was
        /// installed.
        /// </summary>
        public void PreInstall(string packageId, string version, string file)
        {
			BeginAction(PackagerState.Installing);
			try
			{
				WriteStatusChange("Installing '" + packageId + "'");
				WriteLogMessage("Installing '{0}'", packageId);
				using (var packager = GetNewPackager())
				{
                    if(!packager.IsInstalled(packageId, version))
                    {
						if (!OnPreInstall(packageId, null))
						{
							WriteStatusFailed("Install cancelled");
							return;
						}
						CurrentStage += 1;
						packager.InstallPackageFromFile(packageId, version, file);
						ResetCaches();
						OnPostInstall(packageId, null);
					}
				}
				PackagesHaveChanged();
				WriteStatusChange("Install complete");
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Preinstall '{0}-{1}', '{2}", packageId, version, file), ex);
			}
			finally
			{
				EndAction();
			}
        }
        #endregion
        #region Uninstall

        /// <summary>
        /// Removes one package and its entry in the update list. A vetoing OnPreUnInstall stops
        /// before anything is removed.
        /// </summary>
        public void Uninstall(string packageId)
		{
			BeginAction(PackagerState.Uninstalling);
			try
			{
				WriteStatusChange("Uninstalling '" + packageId + "'");
				WriteLogMessage("Uninstalling '{0}'", packageId);
				using (var packager = GetNewPackager())
				{
					if (!OnPreUnInstall(packageId, null))
					{
						WriteStatusFailed("Uninstall cancelled");
						return;
					}
					CurrentStage += 1;
					packager.UninstallPackage(packageId, null);
					ResetCaches();
					OnPostUnInstall(packageId, null);
				}
				// A removed package can no longer be updated, so its pending update is dropped and
				// the saved count goes down.
				RemovePackageFromUpdates(packageId);
				PackagesHaveChanged();
				WriteStatusChange("Uninstall complete");
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Uninstall '{0}'", packageId), ex);
			}
			finally
			{
				EndAction();
			}
		}

		#endregion
		
		#region Update
		/// <summary>
		/// Updates one package to the server's latest version. On success it clears its pending
		/// entry and notifies listeners. Cancel and failure return false without touching the
		/// update list.
		/// </summary>
		public bool Update(string packageId)
		{
            BeginAction(PackagerState.Installing); 
			try
			{
				WriteStatusChange("Updating '" + packageId + "'");
				WriteLogMessage("Updating '{0}'", packageId);
				using (var packager = GetNewPackager())
				{
					if (!OnPreInstall(packageId, null))
					{
						WriteStatusFailed("Update cancelled");
						return false;
					}
					CurrentStage += 1;
					if (!packager.UpdatePackage(packageId, false))
					{
						WriteStatusFailed("Update failed");
						return false;
					}
					ResetCaches();
					OnPostInstall(packageId, null);
				}
				RemovePackageFromUpdates(packageId);
				PackagesHaveChanged();
				WriteStatusChange("Update complete");						
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Update '{0}'", packageId), ex);
				return false;
			}
			finally
			{
				EndAction();
			}
			return true;
		}

		/// <summary>
		/// Updates every listed package in order and stops at the first failure. For example, with
		/// 3 updates where the second fails: complete is 1, PackagesChanged fires, status reports
		/// failure, false is returned, and only the first id is removed from the list.
		/// </summary>
		public bool UpdateAll()
		{
			BeginAction(PackagerState.Installing);
            List<string> updatedPackages = new List<string>();
			try
			{
				WriteStatusChange("Updating all");
				WriteLogMessage("Updating all");
                int complete = 0;
                int total = Updates.Count;
                using (var packager = GetNewPackager())
				{
					// Entries are not removed inside this loop. They are collected in
					// updatedPackages and removed in finally, because changing the dictionary
					// during the foreach would throw.
					foreach (var update in Updates)
					{
						// A veto stops the loop at that point. The finally block still removes the
						// packages updated before it.
						if (!OnPreInstall(update.Key, new SemanticVersion(update.Value)))
						{
						    WriteStatusFailed("Updates cancelled");
						    return false;
						}
						CurrentStage += 1;
						WriteStatusChange(string.Format("Updating {0} of {1}", complete + 1, total));
						WriteLogMessage(string.Format("Updating {0}/{1}: {2}", complete + 1, total, update.Key));
						if (!packager.UpdatePackage(update.Key, false))
						{
							break;
						}
						ResetCaches();
                        OnPostInstall(update.Key, new SemanticVersion(update.Value));
						
						updatedPackages.Add(update.Key);
						complete++;
					}
				}
				if (complete > 0)
				{
					PackagesHaveChanged();
				}
				if (complete != total)
				{
				    WriteStatusFailed("Updates failed");
				    return false;
				}
				WriteStatusChange("Updates complete");				
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Update all"), ex);
				return false;
			}
			finally
			{
                // Runs on success, failure, cancel and exception alike, so every package actually
                // updated leaves the list and the saved count stays accurate.
                RemovePackagesFromUpdates(updatedPackages);
                EndAction();
			}
			return true;
		}

		#endregion

		#region UninstallAll

		/// <summary>
		/// Asks the pre-uninstall hook for every installed package before removing anything, so one
		/// veto cancels the whole operation. It then clears the packager's store, runs the post
		/// hooks and empties the update list.
		/// </summary>
		public void UninstallAll()
		{
			BeginAction(PackagerState.Uninstalling);
			try
			{
				WriteStatusChange("Uninstalling all");
				WriteLogMessage("Uninstalling all");				
				using (var packager = GetNewPackager())
				{
					foreach (var package in Installed)
					{
						if (!OnPreUnInstall(package.Id, null))
						{
							WriteStatusFailed("Uninstall cancelled");
							return;
						}
					}
					CurrentStage += 1;
					// Everything is removed in one call to the packager, not package by package.
					packager.ResetCache();
					// Installed still returns the list cached before the reset, because
					// ResetCaches only runs after this loop. So each removed package gets its
					// post-uninstall hook.
					foreach (var package in Installed)
					{
						OnPostUnInstall(package.Id, null);
					}
					ResetCaches();
				}
				ClearUpdates();
				PackagesHaveChanged();
				WriteStatusChange("Uninstall complete");				
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Uninstall all"), ex);
			}
			finally
			{
				EndAction();
			}
		}

		#endregion

		#region Reset

		/// <summary>
		/// Like UninstallAll but with no pre or post hooks, and no status messages of its own.
		/// </summary>
		public void Reset()
		{
			BeginAction(PackagerState.Uninstalling);
			try
			{
				using (var packager = GetNewPackager())
				{
					packager.ResetCache();
				}
				ResetCaches();
				ClearUpdates();
				PackagesHaveChanged();
			}
			catch (Exception ex)
			{
				OnPackageActionFailed(string.Format("Reset"), ex);
			}
			finally
			{
				EndAction();
			}
		}

		#endregion

		#region Virtual methods

		#region Package Lifecycle

		/// <summary>
		/// Default hooks allow every action and do nothing afterwards. Subclasses override them to
		/// veto installs or uninstalls, or to react to them.
		/// </summary>
		protected virtual bool OnPreInstall(string key, SemanticVersion version)
		{
			return true;
		}

		protected virtual bool OnPreUnInstall(string key, SemanticVersion version)
		{
			return true;
		}

		protected virtual void OnPostInstall(string key, SemanticVersion version)
		{
		}

		protected virtual void OnPostUnInstall(string key, SemanticVersion version)
		{
		}

		#endregion

		protected virtual void OnPackagesChanged()
		{
		}

		/// <summary>
		/// Receives the action description, plus the exception when one was thrown or null for a
		/// reported failure.
		/// </summary>
		protected virtual void OnPackageActionFailed(string action, Exception ex)
		{
		}

		#endregion

		#endregion

		#region PackagerWrapper class

		/// <summary>
		/// Packager subclass that links its events to the owning manager for as long as it lives.
		/// Subscribing in the constructor and unsubscribing on Dispose keeps short-lived packagers
		/// from leaving handlers attached.
		/// </summary>
		private class PackagerWrapper : Packager
		{
			private PackageManager _repository;

			public PackagerWrapper(PackageManager repository, string url, bool wifiOnly)
				: base(url, wifiOnly)
			{
				_repository = repository;
				_repository.SetupPackageListeners(this);
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					_repository.ClearPackageListeners(this);
				}
				base.Dispose(disposing);
			}
		}
		#endregion
    }
}
