/*
 * Sets up the optional user profile at startup. When user settings are enabled in the shell,
 * Initialize creates the user controller and ties its summary tile to kiosk mode. If the stored
 * user isn't initialised yet, it opens the editor before continuing. The callback runs either at
 * once or when the editor completes. CurrentUser returns the first stored user, creating and
 * adding one if the store is empty.
 */
using System;
using System.Linq;
using Cyvetix.Folio.Controllers;
using Cymetra;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace Cyvetix.Folio
{
    public class UserManager
    {
        UserController _userController;

        public UserManager()
        {
        }

        ~UserManager()
        {
            AppManager.Events.KioskModeChanged -= HandleKioskModeChanged;
        }

        public void Initialize(Action callback)
        {
            // With user settings disabled no controller is created, so EditUser must not be called
            // in that state.
            if (!AppManager.Content.Shell.UserSettings.Enabled)
            {
                if (callback != null)
                {
                    callback();
                }
                return;
            }

            _userController = AppManager.UI.GetUIController<UserController>(UIControllerType.UserController);
            // The summary tile is hidden while in kiosk mode, and the handler below keeps it in
            // step.
            _userController.EnableSummaryTile(!KioskManager.InKioskMode);
            AppManager.Events.KioskModeChanged += HandleKioskModeChanged;

            if (CurrentUser.IsInitialized)
            {
                if (callback != null)
                {
                    callback();
                }
                return;
            }

            // The callback runs whether or not the editor saved.
            _userController.EditUser(CurrentUser, true, (saved) =>
            {
                if (callback != null)
                {
                    callback();
                }
            });
        }

        void HandleKioskModeChanged(object sender, EventArgs e)
        {
            if (_userController != null)
            {
                _userController.EnableSummaryTile(!KioskManager.InKioskMode);
            }
        }

        public User CurrentUser
        {
            get
            {
                // Opens a new store on each read, so every access queries again, and the first
                // read on an empty store persists a new User.
                using (var users = new Users())
                {
                    var user = users.GetAll().FirstOrDefault();
                    if (user == null)
                    {
                        user = new User();
                        users.Add(user);
                    }
                    return user;
                }
            }
        }

        /// <summary>
        /// Edits CurrentUser in non-creating mode and reports whether it was saved. It depends on
        /// _userController, which Initialize sets only when user settings are enabled.
        /// </summary>
        public void EditUser(User user, Action<bool> callback)
        {
            _userController.EditUser(CurrentUser, false, (saved) =>
            {
                if (callback != null)
                {
                    callback(saved);
                }
            });
        }
    }
}
