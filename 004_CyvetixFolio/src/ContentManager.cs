/*
 * Rebuilds the in-memory shell from every installed package and reloads whenever the package list
 * changes. A load first fills the static button and hotspot references, then gathers each
 * package's content into a new shell. It then binds and sorts modules and sections, applies shell
 * options and runs the app's hooks. Last, it parses module items and reports progress as a
 * percentage. Check runs the same path but keeps the current shell.
 */
using System;
using Cyvetix.Folio.Api;
using System.Collections.Generic;
using Cymetra.And.Packaging;
using System.IO;
using System.Linq;
using Cyvetix.Folio.Models;
using Cymetra.And;
using Cymetra.Assets;
using Cyvetix.ContentParsers;

namespace Cyvetix.Folio
{
	/// <summary>
	/// Top level management class that holds a Shell instance for use by controllers
	/// It handles the work of loading modules and delivering the package culled shell
	/// content to its Shell object.
	/// </summary>
	public class ContentManager : Parserbase
	{
		/// <summary>
		/// A Shell instance which holds the inmemory aggregated content from all packages
		/// </summary>
		/// <value>The shell.</value>
		public Shell Shell {
			get;
			private set;
		}

		public ContentManager()
			: base()
		{
			Shell = new Shell();
			// The subscription is removed in Dispose, so each instance reloads on package changes
			// until it is disposed.
			AppManager.Events.PackagesChanged += HandlePackagesChanged;
		}

		public override void Dispose()
		{
			AppManager.Events.PackagesChanged -= HandlePackagesChanged;
			base.Dispose ();
		}

		private void HandlePackagesChanged (object sender, EventArgs e)
		{
			Load ();
		}

		public void Load()
		{
			LoadShellFromPackages (false);
			// The current theme is ensured after the shell is replaced, so it can see the newly
			// loaded themes.
			ThemeManager.EnsureCurrentTheme ();
		}

		/// <summary>
		/// Returns true when the load captured errors, without replacing Shell.
		/// </summary>
		public bool Check()
		{
			return LoadShellFromPackages (true);
		}

		/// <summary>
		/// Loads the shell from packages.
		/// </summary>
		/// <returns><c>true</c> if any errors were captured</returns>
		/// <param name="checkOnly"><c>true</c> to load without replacing the current shell</param>
		private bool LoadShellFromPackages(bool checkOnly)
		{
			var shell = new Shell();

			var hadErrors = false;
			var shellPath = "";

			// Progress is measured against 5 steps plus one per package. Example: with 2 packages,
			// steps is 7, the packages reach 2 and "Finishing" reaches 7, which is 100 percent.
			var steps = 5;
			var currentStep = 0;

			// Diagnostics are cleared on each load, so they describe only the latest run.
			Diagnostics.Items.Clear();
			Diagnostics.WriteInfo ("Using path '{0}'", Packager.DefaultPackageFolder);

			try
			{
				AppManager.Events.FireContentLoadingUpdate("Loading",0);

				//Aquire the packages
				var packageContexts = AppManager.Packages.PackageContexts;

				//Add further steps in proportion to package amounts
				steps = steps + packageContexts.Count();

				Diagnostics.WriteInfo ("{0} packages found", packageContexts.Count());

				if (packageContexts.Count() > 0)
				{
					// The static Reference lists are rebuilt here even in check-only mode. A
					// package whose refs fail to load only adds a warning and marks an error.
					Reference.Buttons.Clear();
					Reference.Hotspots.Clear();

					//Loop each package and load the button and hotspot references
					foreach (var package in packageContexts)
					{
						try
						{
							//Load buttons
							var buttons = package.FindButtonRefs();
							foreach(var button in buttons)
							{
								Reference.Buttons.Add(button);
							}

							//Load hotspots
							var hotspots = package.FindHotspotRefs();
							foreach(var hotspot in hotspots)
							{
								Reference.Hotspots.Add(hotspot);
							}
						}
						catch(Exception exc)
						{
							Diagnostics.WriteWarning("Pre-load error in package '{0}': {1}", package.Id, exc.Message);
							hadErrors = true;
						}
					}

					//Loop each package and load the sections from packages
					foreach (var package in packageContexts)
					{
						// A failure in one package is logged and flagged, and the loop moves on to
						// the next package.
						try
						{
							//Load sections
							var sections = package.FindSections();
							foreach (var item in sections)
							{
								shell.Sections.Add(item);
							}

							//Load modules
                        	var modules = package.FindModules();
							foreach (var item in modules)
							{
								shell.Modules.Add(item);
							}

							//Load tagsets
							var tagsets = package.FindTagSets();
							foreach (var item in tagsets)
							{
								shell.TagSets.Add(item);
							}

							//Load assets
                        	var assets = package.FindAssets();
							foreach (var item in assets)
							{
								shell.Assets.Add(item);
							}

							//Setup module tags
							foreach (var module in modules)
							{
								foreach (var tagset in module.Filters)
								{
									var ts = shell.TagSets.Find(tagset);
									if (ts != null)
									{
										// Each module filter names a tag set. With no defaults,
										// every option key becomes a filter tag; otherwise only
										// the defaults do. Unknown tag sets are skipped.
										if (ts.Defaults.Count == 0)
										{
											//No defaults - use all options
											foreach (var option in ts.Options)
											{
												module.FilterTags.Add(ts.Id, option.Key);
											}
										}
										else
										{
											//Options default
											foreach (var option in ts.Defaults)
											{
												module.FilterTags.Add(ts.Id, option);
											}
										}
									}
								}
							}
							
							//Load the shell
							if (package.FindShell(ref shell))
							{
								// This remembers the folder of the last package whose FindShell
								// succeeded. The icon and help-image paths below are resolved
								// against it.
								shellPath = package.Path;
							}

							shell.Themes.AddRange( package.FindThemes() );

							// Failed packages skip this increment, so their progress step is not
							// counted.
							currentStep++;				
                        	AppManager.Events.FireContentLoadingUpdate("Package "+package.Id+" loaded", (int)Math.Floor(((float)currentStep * 100f / (float)steps)));

						}
						catch(Exception exc)
						{
							Diagnostics.WriteWarning("Load error in package '{0}': {1}", package.Id, exc.Message);
							hadErrors = true;
						}
					}

					Diagnostics.WriteInfo ("{0} sections found", shell.Sections.Count);

					//Bind modules and sections
					foreach (var section in shell.Sections.OrderBy( s => s.Order))
                	{
						Diagnostics.WriteInfo ("Section '{0}', order={1}", section.Title, section.Order);
						section.Modules.AddRange( FindSectionModules(shell, section.Id));
                	}

					currentStep++;
                	AppManager.Events.FireContentLoadingUpdate("Modules bound", (int)Math.Floor(((float)currentStep * 100f / (float)steps)));

					//Order sections
					shell.Sections.Sort(delegate(Section x, Section y) 
					{
						if (x.Order > y.Order)
							return 1;
						else if (x.Order < y.Order)
							return -1;
	                    
						return 0;
					});

					//Custom pre-parse work in the app
					if(!checkOnly)
					{
						foreach (var section in shell.Sections)
						{
							if (AppManager.Config.OnLoadSection != null)
								AppManager.Config.OnLoadSection(section);
						}
					}

					currentStep++;
                	AppManager.Events.FireContentLoadingUpdate("Sections loaded", (int)Math.Floor(((float)currentStep * 100f / (float)steps)));
				}

				//Update main shell info
				shell.Title = shell.Options.GetAsString("title", shell.Title);
				shell.SubTitle = shell.Options.GetAsString("subtitle", shell.SubTitle);
				shell.Name = shell.Options.GetAsString("name", shell.Name);
				shell.Identifier = shell.Options.GetAsString("identifier", shell.Identifier);
				shell.Description = shell.Options.GetAsString("description", shell.Description);

				var iconPath = shell.Options.GetAsString("icon", "");
				
				if(!String.IsNullOrEmpty(iconPath))
				{
					// The icon path is made relative to the shell's package folder. An empty
					// result leaves IconImage unchanged.
					iconPath = MakeFileValue (shellPath, iconPath);
					if (!String.IsNullOrEmpty(iconPath))
					{
						shell.IconImage = Cymetra.UI.Image.FromFile(iconPath);	
					}
				}
			
				shell.Options.SetAsFile("help-image", MakeFileValue (shellPath, shell.Options.GetAsString("help-image", "")));
			}
			catch(Exception exc)
			{
				Diagnostics.WriteWarning("Unhandled exception: {0}", exc.Message);
				hadErrors = true;
			}

			try
			{
				// OnLoadShell runs even after an earlier exception and in check-only mode. It has
				// its own try, so its failure is logged separately.
				if(AppManager.Config.OnLoadShell != null)
				{
					AppManager.Config.OnLoadShell(shell);
				}
			}
			catch(Exception exc)
			{
				Diagnostics.WriteWarning("Unhandled exception in OnLoadShell: {0}", exc.Message);
				hadErrors = true;
			}
			
			currentStep++;
			AppManager.Events.FireContentLoadingUpdate("Shell loaded", (int)Math.Floor(((float)currentStep * 100f / (float)steps)));

			// The old shell is disposed before the new one takes its place. A check leaves the
			// current Shell untouched.
			if (!checkOnly)
			{
				if(Shell != null)
					Shell.Dispose ();

				Shell = shell;
			}

			// Parsing and kiosk post-load run on the new shell in both modes. The kiosk step must
			// follow parsing because its gallery needs the parsed items.
			ParseModules(shell);

			//Kiosk (its gallery module needs the parsed items)
			shell.KioskSettings.PostLoad(shell, this.Diagnostics);

			currentStep++;
			AppManager.Events.FireContentLoadingUpdate("Modules loaded", (int)Math.Floor(((float)currentStep * 100f / (float)steps)));
		
			currentStep++;
			AppManager.Events.FireContentLoadingUpdate("Finishing", (int)Math.Floor(((float)currentStep * 100f / (float)steps)));

			// Errors are posted to the log only on a real load.
			if (!checkOnly) {

				if (hadErrors) {
					Logging.NewEvent ().Text ("Error loading shell").Tags ("error").Post ();
				}
			}

			return hadErrors;
		}

		public void ReloadModuleItems()
		{
			ParseModules (Shell);
			AppManager.Events.FireModuleItemsChanged ();
		}

		internal void ParseModules(Shell shell)
		{
			// Every module parses its items first. Each item of a "sections" module is then
			// treated as a Section and given its matching modules.
			foreach(var module in shell.Modules)
			{
				module.ParseItems ();
			}

			foreach(var module in shell.Modules.Where( m => m.Type == "sections"))
			{
				foreach(var section in module.Items.Select( i => i as Section))
				{
					section.Modules.AddRange( FindSectionModules(shell, section.Id));
				}
			}

			try
			{
				if(AppManager.Config.OnLoadModules != null)
				{
					AppManager.Config.OnLoadModules(shell);
				}
			}
			catch(Exception exc)
			{
				// Exceptions from OnLoadModules are logged as warnings but do not change any error
				// result.
				Diagnostics.WriteWarning("Unhandled exception in OnLoadModules: {0}", exc.Message);
			}
		}

		internal List<Module> FindSectionModules(Shell shell, string sectionId)
		{
			// Section ids are compared after lower-casing, so "News" matches a module whose
			// section is "news".
			sectionId = sectionId.ToLower ();
			var sm = new List<Module>();
			foreach(var m in shell.Modules)
			{
				if(m.Section.ToLower() == sectionId)
				{
					sm.Add (m);
				}
			}

			// Matching modules are returned in ascending Order.
			sm.Sort(delegate(Module x, Module y) 
			{
				if (x.Order > y.Order)
					return 1;
				else if (x.Order < y.Order)
					return -1;
                    
				return 0;
			});

			return sm;
		}
	}
}
