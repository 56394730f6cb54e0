/*
 * Central UI facade that forwards navigation, the command bar, status and progress popups and the
 * current view to an app controller or a shell controller, each created once on first use.
 * GetUIController is the factory the managers call for controllers. On every call it looks up the
 * type registered in Config for a role and builds a new instance with that type's parameterless
 * constructor.
 */
using System;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;
using Cymetra.Interfaces;
using Cymetra.UI;
using Cymetra.And.Viewer;
using Cymetra;

namespace Cyvetix.Folio
{
    public class UIManager
    {
        AppController _appController;
        ShellController shellController;

        public UIManager()
        {
        }

        AppController App
        {
            get
            {
                if (_appController == null)
                {
                    // Resolved through AppManager.UI rather than through this instance's own
                    // factory method.
                    _appController = AppManager.UI.GetUIController<AppController>(UIControllerType.AppController);
                }
                return _appController;
            }
        }

        ShellController Shell
        {
            get
            {
                if (shellController == null)
                {
                    shellController = AppManager.UI.GetUIController<ShellController>(UIControllerType.ShellController);
                }
                return shellController;
            }
        }

        public void Navigate(System.Uri url)
        {
            App.OnNavigate(url);
        }

        /// <summary>
        /// Null or empty strings are ignored; any other string must be an absolute URI, or the Uri
        /// constructor throws UriFormatException.
        /// </summary>
        public void Navigate(string url)
        {
            if (!String.IsNullOrEmpty(url))
            {
                Navigate(new System.Uri(url));
            }
        }

        public IToolbar CommandBar
        {
            get
            {
                return Shell.CommandBar;
            }
        }

        public IPopupStatus StatusPopup
        {
            get
            {
                return Shell.StatusPopup;
            }
        }

        public IPopupProgress GetNewProgressPopup()
        {
            return Shell.GetNewProgressPopup();
        }

        public IPopupProgress GetCurrentProgressPopup()
        {
            return Shell.GetCurrentProgressPopup();
        }

        public object CurrentView
        {
            get { return App.CurrentView; }
        }

        internal ObjectT GetUIController<ObjectT>(UIControllerType type) where ObjectT : class
        {
            // An unregistered role fails here, with the role named in the message.
            if (!AppManager.Config._controllerRegistry.ContainsKey(type))
            {
                throw new Exception(String.Format("UI Controller of UIControllerType={0} was not registered", type));
            }

            var valueType = AppManager.Config._controllerRegistry[type];
            // Needs a public parameterless constructor. A registered type not assignable to
            // ObjectT makes the as-cast yield null, which the next check reports; for example,
            // registering a type for AppController fails here unless it derives from
            // AppController.
            var controller = Activator.CreateInstance(valueType) as ObjectT;
            if (controller == null)
            {
                throw new Exception(String.Format("UI Controller of UIControllerType={0} could not be created as Type={1}", type, typeof(ObjectT)));
            }

            return controller;
        }
    }
}
