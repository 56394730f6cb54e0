/*
 * Builds the app's startup settings from an XML asset named Config.xml. FromApp creates a Config
 * holding its field defaults, stamps the bundle version, then hands it to ConfigParser, which
 * overwrites only the fields whose elements it finds under the root folio element. Shell package
 * settings, options, three groups of service keys and a list of preinstalled packages are read
 * this way. RegisterController fills a type map that UIManager.GetUIController reads to build
 * controllers by UIControllerType, so a role must be registered before any controller for it is
 * requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cymetra;

namespace Cyvetix.Folio
{
    public class Config
    {
        public readonly LoggrConfig Loggr = new LoggrConfig();
        public readonly UrbanAirshipConfig UrbanAirship = new UrbanAirshipConfig();
        public readonly FlurryConfig Flurry = new FlurryConfig();
        
        /// <summary>
        /// Filled in document order from the package elements; stays empty when the config file
        /// cannot be loaded.
        /// </summary>
        public readonly List<PreinstallPackage> PreinstalledPackages = new List<PreinstallPackage>();
        
        public VersionInfo Version;

        /// <summary>
        /// Defaults that remain when the config has no shell element. ShellAutoUpdateCheckServer
        /// has no initializer, so it is false until the parser sets it.
        /// </summary>
        public string ShellPackageKey = "";
        public string ShellPackageServer = "";
        public bool ShellRequiresWifi = true;
        public bool ShellAutoUpdate = false;
        public bool ShellAutoUpdateCheckServer;

        /// <summary>
        /// Callback slots that the parser does not fill; they stay null unless the host assigns
        /// them.
        /// </summary>
        public Action<Shell> OnLoadShell;
        public Action<Shell> OnLoadModules;
        public Action<Section> OnLoadSection;
        public Action<ISectionController> OnShowSection;

        public Cyvetix.ContentParsers.OptionsList Options = new Cyvetix.ContentParsers.OptionsList();

        /// <summary>
        /// Maps each UI role to the concrete type that UIManager.GetUIController instantiates. It
        /// is internal so that lookup can read it directly, and it holds one type per role.
        /// </summary>
        internal Dictionary<UIControllerType, Type> _controllerRegistry = new Dictionary<UIControllerType, Type>();

        /// <summary>
        /// Private, so instances come only from FromApp, which always runs the parser.
        /// </summary>
        private Config()
        {
        }

        public static Config FromApp()
        {
            Config config = new Config();
            config.Version = VersionInfo.FromAppBundle();

            var parser = new ConfigParser();
            // The parser takes config by ref but only sets members on it, so the same instance is
            // returned below.
            parser.ParseAppConfig(ref config);

            return config;
        }

        public void RegisterController(Type type, UIControllerType uiType)
        {
            // Registering a role twice replaces the earlier type, where Dictionary.Add alone would
            // throw on the duplicate key.
            if (_controllerRegistry.ContainsKey(uiType))
            {
                _controllerRegistry[uiType] = type;
            }
            else
            {
                _controllerRegistry.Add(uiType, type);
            }
        }
    }

    public class LoggrConfig
    {
        public string LogKey = "";
        public string ApiKey = "";
    }

    public class UrbanAirshipConfig
    {
        public string AppKey = "";
        public string AppSecret = "";
    }

    public class FlurryConfig
    {
        public string AppKey = "";
    }

    public class PreinstallPackage
    {
        public string Id;
        public string Version;
        public string Path;
    }

    class ConfigParser : Cyvetix.ContentParsers.Parserbase
    {
        public void ParseAppConfig(ref Config config)
        {
            // A null document means the asset could not be opened or parsed; the config then keeps
            // every default, including an empty package list.
            var xDoc = GetConfigFile();
            if (xDoc != null)
            {
                // Folio 
                var folioElement = xDoc.Element("folio");

                // Shell
                var shellElement = folioElement.Element("shell");
                if (shellElement != null)
                {
                    var id = LoadChildValue(shellElement, "id", false, "");
                    // A shell id without a hyphen gets "-v2" appended. For example, "folio"
                    // becomes "folio-v2", while "folio-v3" is kept as it is.
                    if (!id.Contains("-"))
                    {
                        id = id + "-v2";
                    }

                    config.ShellPackageKey = id;
                    config.ShellPackageServer = LoadChildValue(shellElement, "server", false, "");
                    config.ShellRequiresWifi = LoadChildValue(shellElement, "requirewifi", false, true);
                    config.ShellAutoUpdate = LoadChildValue(shellElement, "autoupdate", false, false);
                    // The checkserver attribute sits on the same autoupdate element whose text
                    // sets ShellAutoUpdate.
                    config.ShellAutoUpdateCheckServer = LoadChildAttribute(shellElement, "autoupdate", "checkserver", false, true);
                }
                
                // Options
                LoadOptions(folioElement, ref config.Options);

                // Urban Airship
                var urbanElement = folioElement.Element("urban");
                if (urbanElement != null)
                {
                    config.UrbanAirship.AppKey = LoadChildValue(urbanElement, "key", false, "");
                    config.UrbanAirship.AppSecret = LoadChildValue(urbanElement, "secret", false, "");
                }

                // Flurry
                var flurryElement = folioElement.Element("flurry");
                if (flurryElement != null)
                {
                    config.Flurry.AppKey = LoadChildValue(flurryElement, "key", false, "");
                }

                // Loggr
                var loggrElement = folioElement.Element("loggr");
                if (loggrElement != null)
                {
                    config.Loggr.LogKey = LoadChildValue(loggrElement, "logkey", false, "");
                    config.Loggr.ApiKey = LoadChildValue(loggrElement, "apikey", false, "");
                }

                // Packages
                foreach (var item in TryParseItems(folioElement.Element("packages"), "package", false))
                {
                    var id = LoadAttribute(item, "id", true, "");
                    var version = LoadAttribute(item, "version", true, "");
                    // The element's own text is taken as the package path, while id and version
                    // come from its attributes.
                    var path = item.Value;

                    var package = new PreinstallPackage();
                    package.Id = id;
                    package.Version = version;
                    package.Path = path;
                    
                    // Appended rather than replaced, so each package element adds one entry.
                    config.PreinstalledPackages.Add(package);
                }
            }
            else
            {
                Diagnostics.WriteWarning("Could not load ");
            }
        }

        /// <summary>
        /// Returns null instead of throwing for any failure while opening or parsing the asset,
        /// which is why ParseAppConfig checks for null.
        /// </summary>
        private XDocument GetConfigFile()
        {
            try
            {
                // The stream is disposed once XDocument.Load has read it, so the returned document
                // does not depend on it.
                using (var stream = Cymetra.App.Current.Assets.Open("Config.xml"))
                {
                    return XDocument.Load(stream);
                }
            }
            catch (Exception exception)
            {
                Diagnostics.WriteWarning("Could not load  because of XML errors: " + exception.Message);
            }

            return null;
        }
    }
}
