/*
 * PackageContext reads one package's content.xml from the folder given by Path and turns its
 * elements into shells, sections, modules, tag sets, assets, buttons, hotspots and themes by
 * handing parts of the XML to parsers and repositories. ContentXml, IsInstalled and HasContent
 * each work out their value once and cache it, so the file state seen at first access holds for
 * the rest of the object's life. Each Find method checks HasContent first and returns an empty
 * list (or false for FindShell) when there is no content root. Modules builds a cached list of
 * Module objects that Dispose later releases, while FindModules and FindSectionModules build fresh
 * lists on each call.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Cyvetix.Folio.Repositories;
using Cymetra.And.Packaging;
using System.Linq;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Parsers;
using Cymetra.Assets;
using System.IO;
using System;
using Cyvetix.ContentParsers;

namespace Cyvetix.Folio.Models
{
    public class PackageContext : ParserBase
    {
        #region "variables"

        /// <summary>
        /// Filled lazily by Modules; Dispose disposes each entry and resets this to null.
        /// </summary>
        List<Module> _modules;
        List<string> _issues;
        /// <summary>
        /// Null means not loaded yet; an empty XDocument means the package is not installed or its
        /// file has no root element.
        /// </summary>
        XDocument _content = null;
        /// <summary>
        /// Null means not checked yet; IsInstalled fills it on first read.
        /// </summary>
        bool? _isInstalled;
        bool? _hasContent;

        #endregion

        public PackageContext(string packageId)
		{
            Id = packageId;
        }

		#region "public methods"

		/// <summary>
		/// Only modules from the cached Modules list are disposed here; lists returned by
		/// FindModules and FindSectionModules belong to their callers.
		/// </summary>
		public override void Dispose()
		{
			// dispose modules
			if (_modules != null)
			{
				foreach (var module in _modules)
				{
					module.Dispose();
				}

				_modules.Clear();
				_modules = null;
			}

			// done
			base.Dispose ();
		}

		#endregion

		#region "public properties"

		public string Id
		{
			get;
			private set;
		}

		public string Path
		{
			get
			{
				// File names are appended to this by plain concatenation, so the trailing slash is
				// what separates them; for Id "abc" the content file is DefaultPackageFolder +
				// "abc/content.xml".
				return Packager.DefaultPackageFolder + Id + "/";
			}
		}

        public XDocument ContentXml
        {
            get
            {
                if (_content == null)
                {
                    // Set before the load so an uninstalled package caches an empty document and
                    // the file is not probed again.
                    _content = new XDocument();
                    if (this.IsInstalled)
                    {
                        try
                        {
                            using (var s = File.OpenRead(Path + "content.xml"))
                            {
                                _content = XDocument.Load(s);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A file with no root element counts as empty: the load never assigned
                            // _content, so it keeps the empty document from above and HasContent
                            // later reports false.
                            if (ex.Message.StartsWith("Document element did not appear.") || ex.Message.StartsWith("Root element is missing."))
                            {
                                // ignore missing content

                            }
                            else
                            {
                                // Clearing the cache means the next access tries to read the file
                                // again instead of keeping a half-read state.
                                _content = null;
                                throw new Exception("Content could not be read for package '" + Id + "': " + ex.Message);
                            }
                        }
                    }
                }
                return _content;
            }
        }

        /// <summary>
        /// Returns true only when content has a shell element; parsed buttons are appended to
        /// shell.Buttons rather than replacing them, so a second call on the same shell adds them
        /// again.
        /// </summary>
        public bool FindShell(ref Shell shell)
        {
            bool ret = false;
            if (HasContent)
            {
                var shellEl = ContentXml.Element("content").Element("shell");
                if (shellEl != null)
                {
                    shell.ContentXml = shellEl;
                    shell.Path = Path;
                    LoadOptions(shell.ContentXml, ref shell.Options);

					// command buttons
					var p = new CommandButtonParser();
					var buttons = new List<CommandButton>();
					p.LoadFromXml(shell.ContentXml, Id, Path, true, ref buttons);
					shell.Buttons.AddRange(buttons);

					// presentation settings
					var pPreSetParser = new PresentationSettingsParser();
					// Properties cannot be passed by ref, so each settings object is read into a
					// local before its parser fills it.
					var presentationSettings = shell.PresentationSettings;
					pPreSetParser.LoadFromXml(shell.ContentXml.Element("presentations"), this.Id, this.Path, ref presentationSettings);

					// user settings
					var uPreSetParser = new UserSettingsParser();
					var userSettings = shell.UserSettings;
					uPreSetParser.LoadFromXml(shell.ContentXml.Element("users"), this.Id, this.Path, ref userSettings);

					var kPreSetParser = new KioskSettingsParser();
					var kioskSettings = shell.KioskSettings;
					kPreSetParser.LoadFromXml(shell.ContentXml.Element("kiosk"), this.Id, this.Path, ref kioskSettings);

					// Release notes are optional; without the element the welcome fields are left
					// as they were.
					var notesElement = shell.ContentXml.Element("releasenotes");
					if (notesElement != null)
					{
						shell.WelcomeTextDateEntered = LoadChildValue(notesElement, "dateentered");
						shell.WelcomeText = LoadChildValue(notesElement, "body");
					}
                    ret = true;
                }
            }
            return ret;
        }

        public List<Section> FindSections()
        {
            var secs = new List<Section>(); 
            if (HasContent)
            {
                var loader = new SectionRepository();
                // The repository's list replaces the empty one, so the empty list is only returned
                // when there is no content.
                secs = loader.LoadFromXml(ContentXml.Element("content"), Id, Path);
            }

            return secs;
        }

        public List<Module> FindModules()
        {
            var mods = new List<Module>();
            if (HasContent)
            {
                var modEls = ContentXml.Element("content").Elements("module");
                foreach (var modEl in modEls)
                {
                    // Every module element needs an id attribute, or reading Value throws.
                    var mod = new Module(this, modEl.Attribute("id").Value);
                    mods.Add(mod);
                }
            }

            return mods;
        }

        public List<TagSet> FindTagSets()
        {
            var tagSets = new List<TagSet>();
            if (HasContent)
            {
                var loader = new TagSetRepository();
                tagSets = loader.LoadFromXml(ContentXml.Element("content"), Id, Path);
            }

            return tagSets;
        }

        public List<Asset> FindAssets()
        {
            var assets = new List<Asset>();
            if (HasContent)
            {
                var p = new AssetsParser();
                assets.AddRange(p.ParseAssets(Id, Path, ContentXml.Element("content"), ""));
            }

            return assets;
        }

        public List<CommandButton> FindButtonRefs()
        {
            var buttons = new List<CommandButton>();
            if (HasContent)
            {
                var p = new CommandButtonParser();
                p.LoadFromXml(ContentXml.Element("content"), Id, Path, false, ref buttons);
            }

            return buttons;
        }

		public List<CommandHotspot> FindHotspotRefs()
		{
			var hotspots = new List<CommandHotspot>();
			if (HasContent)
			{
				var p = new CommandHotspotParser();
				p.LoadFromXml(ContentXml.Element("content"), Id, Path, false, ref hotspots);
			}

			return hotspots;
		}

		public List<Theme> FindThemes()
		{
			var themes = new List<Theme>();
			if (HasContent)
			{
				var p = new ThemeParser();
				themes = p.LoadThemesFromXml(ContentXml.Element("content"), this.Id, this.Path);
			}

			return themes;
		}

        public List<Module> FindSectionModules(string sectionId)
        {
            var mods = new List<Module>();
            if (HasContent)
            {
                // The filter runs lazily during the loop below, so a module element without a
                // section attribute throws there, not on this line.
                var modEls = ContentXml.Element("content").Elements("module").Where(el => el.Attribute("section").Value == sectionId);
                if (modEls != null)
                {
                    foreach (var modEl in modEls)
                    {
                        var mod = new Module(this, modEl.Attribute("id").Value);

                        mods.Add(mod);
                    }
                }
            }

            return mods;
        }


        public List<Module> Modules
        {
            get
            {
                // Built once and shared; later changes to the content file are not reflected until
                // Dispose clears the cache.
                if (_modules == null)
                {
					_modules = new List<Module> ();
					if (HasContent)
					{
						var modEls = ContentXml.Element("content").Elements("module");
						foreach (var modEl in modEls)
						{
							var mod = new Module(this, modEl.Attribute("id").Value);

							_modules.Add(mod);
						}
					}
                }
                return _modules;
            }
        }

        public List<string> Issues
        {
            get
            {
                if (_issues == null)
                {
                    _issues = new List<string>();
                    if (HasContent)
                    {
                        var issueEls = ContentXml.Element("content").Elements("issue");
                        foreach (var issueEl in issueEls)
                        {
                            // Each issue element needs an id attribute; the ids are kept in file
                            // order, duplicates included.
                            var build = issueEl.Attribute("id").Value;
                            _issues.Add(build);
                        }
                    }
                }
                return _issues;
            }
        }

        public bool IsInstalled
        {
            get
            {
                if (_isInstalled == null)
                {
                    // Checked only once, so a content file added after first access is not seen by
                    // this instance.
                    _isInstalled = File.Exists(Path + "content.xml");
                }
                return _isInstalled.Value;
            }
        }

        public bool HasContent
        {
            get
            {
                if (_hasContent == null)
                {
                    // check for content
                    if (!this.IsInstalled)
                    {
                        _hasContent = false;
                    }
                    else
                    {
                        // Reading ContentXml here can throw if the file exists but cannot be
                        // parsed for a reason other than a missing root.
                        _hasContent = (ContentXml.Element("content") != null);
                    }
                }

                return _hasContent.Value;
            }
        }


        #endregion
    }
}
