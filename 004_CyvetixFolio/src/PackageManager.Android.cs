/*
 * Sets up package installation on Android and then turns installed packages into processing work.
 * Init applies shell settings, with stored overrides, to the base manager and then starts update
 * checks. After each install, ProcessAll walks the modules and issues of every installed package
 * and processes only those not yet marked processed. It keeps the item count and the running index
 * in _stages and _currentStage, so WriteStatusChange can map one item's percent onto the whole
 * run. PackageContexts is a lazy cache that OnPackagesChanged disposes, drops and then announces
 * on the main thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cymetra;
using Cymetra.And;
using Cymetra.And.Assets;
using Cymetra.And.Packaging;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Common;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio
{
    public class PackageManager : Cyvetix.Ios.PackageManager
    {
        public PackageManager ()
        {
            InstallStages = 3;
        }
        /// <summary>
        /// Number of items queued by the current ProcessAll run, and the zero-based index of the
        /// item being processed; WriteStatusChange uses both to scale progress.
        /// </summary>
        private int _stages = 0;
        private int _currentStage = 0;

    	public void Init()
    	{
    		Tracing.Trace("Shell key: " + AppManager.Config.ShellPackageKey);
    		Tracing.Trace("Shell server: " + AppManager.Config.ShellPackageServer);
			foreach (var pp in AppManager.Config.PreinstalledPackages)
			{
				Tracing.Trace("Preinstalled package: id={0}, version={1}, path={2}, found={3}", pp.Id, pp.Version, pp.Path, Cymetra.App.Current.Assets.List("").Contains(pp.Path));
			}
			
				
    		// Stored settings take precedence over the shell config. They must be written into
    		// Config before those values are copied into PackageServerUrl and WifiOnly below.
    		if (!string.IsNullOrEmpty(Settings.GetString("PackageServerUrl", "")))
    		{
    			AppManager.Config.ShellPackageServer = Settings.GetString("PackageServerUrl", "");
				Tracing.Trace("Shell server override: " + AppManager.Config.ShellPackageServer);
    		}

			AppManager.Config.ShellRequiresWifi = Settings.GetBool("RequireWifi", AppManager.Config.ShellRequiresWifi);
			Tracing.Trace("Requires Wifi: " + AppManager.Config.ShellRequiresWifi.ToString());
			
	    	PackageServerUrl = AppManager.Config.ShellPackageServer;
			WifiOnly = AppManager.Config.ShellRequiresWifi;
			
			
			
			AllowPrereleasePackages = Settings.GetBool("PackagePreRelease", false);
			Tracing.Trace("In Debug Mode: " + AllowPrereleasePackages.ToString());

			// ResetPackages is a one-shot flag: it is cleared right after the reset so the next
			// Init does not reset again.
			if (Settings.GetBool("ResetPackages", false))
			{
				AppManager.Packages.Reset();
				Settings.SetBool("ResetPackages", false);
			}
			
			StartBackgroundUpdateChecks();

			
    	}
    	
		private List<PackageContext> _packageContexts = null;
    	/// <summary>
    	/// Built on first read with one context per installed package, then reused until
    	/// OnPackagesChanged disposes it.
    	/// </summary>
    	public IEnumerable<PackageContext> PackageContexts
    	{
    		get
    		{
    			if (_packageContexts == null)
    			{
		   			_packageContexts = new List<PackageContext>();
    				_packageContexts.AddRange(Installed.Select(ip => new PackageContext(ip.Id)));
    			}
	   			return _packageContexts;
    		}
    	}
		
		protected override void OnPackagesChanged()
		{
			base.OnPackagesChanged();
			// Each cached context is disposed before the list is dropped, so the next
			// PackageContexts read rebuilds from the current Installed set.
			if (_packageContexts != null)
			{
				foreach (PackageContext pc in _packageContexts)
				{
					pc.Dispose();
				}
				_packageContexts.Clear();
			}
			_packageContexts = null;
			
			Threading.InvokeOnMainThread(() => { AppManager.Events.FirePackagesChanged(); });
		}
		
		public bool Reprocess(bool reset)
		{
			var result = ProcessAll(reset);
			PackagesHaveChanged();
			return result;
		}
		
		private bool ProcessAll(bool reset)
		{
			var result = true;

			++CurrentStage;
    		WriteStatusChange("Processing", 0, -1);
			try
			{
				var items = new List<Cyvetix.Folio.Api.ProcessItem>();
				
	    		
				// With reset, each marker is cleared first, so every module and issue is queued
				// again; otherwise only unprocessed ones are queued.
				foreach (string package in Installed.Select(i => i.Id))
				{
					using (var pc = new Cyvetix.Folio.Models.PackageContext(package)) 
					{
						foreach (var m in pc.Modules)
						{
							if (reset) m.ResetProcessedMarker();
							if (!m.IsProcessed) items.Add(m);
						}
						
						foreach (string issuePath in pc.Issues)
						{
							var e = new IssueProcessor(pc, issuePath);
							if (reset) e.ResetProcessedMarker();
							if (!e.IsProcessed) items.Add(e);
						}
					}
				}
				
				_stages = items.Count;
				if (_stages > 0)
				{
    				WriteLogMessage("Processing {0} items...", _stages);
					_currentStage = 0;
					var status = new ProcessingStatus(this);

					// One status object is shared by ref across all items. A failing item sets the
					// result to false, but the later items still run.
					foreach (var t in items)
					{
						if (!t.Process(ref status)) result = false;
						_currentStage++;
					}
				}
				else
				{
					WriteLogMessage("All processing up-to-date...");
					result = true;
				}

			}
			catch (Exception ex)
			{
				WriteLogMessage("Processing error: '{0}'", ex.Message);
			}

    		WriteStatusChange("Processing", 100, -1);
			
			return result;			
		}
		
		protected override void OnPostInstall(string key, SemanticVersion version)
		{
			base.OnPostInstall(key, version);
			
			// process any issues and modules
			ProcessAll(false);
			
		}
		
		/// <summary>
		/// Worked example: with _stages 4, _currentStage 1 and percentComplete 50, the result is
		/// 50/4 + 1*25 = 37.5, floored to 37.
		/// </summary>
		public void WriteStatusChange(int percentComplete)
		{
			// calc percent of whole install
			int pc = (int)Math.Floor((double)((double)percentComplete / (double)_stages) + (double)((double)_currentStage * (100.00 / (double)_stages)));
			
    		WriteStatusChange("Processing", pc, -1);
		}
		
    	protected override void OnPackageActionFailed(string action, Exception ex)
    	{
			Logging.NewEvent().Text("Packager: " + action).Tags("warning packager").Data(string.Join("\r\n", CurrentMessageLog.ToArray())).Post();
    		if (ex != null) TrackingManager.TrackException(ex, action);
    	}
	}
}    	
