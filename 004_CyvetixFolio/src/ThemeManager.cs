/*
 * Keeps the shell's current theme valid and persisted. EnsureCurrentTheme reads the saved theme
 * id, passing the shell's "theme" option as the fallback, and hands it to SetCurrentTheme.
 * SetCurrentTheme resolves the id against the shell's theme list, saving the chosen id and firing
 * ThemesChanged only when something changed. Init subscribes a handler that passes the new theme
 * to a ShellController, so Init must run before theme changes can reach the UI.
 */
using System;
using System.Linq;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;
using Cymetra;
using Shell = Cyvetix.Folio.Api.Shell;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace Cyvetix.Folio
{
    public static class ThemeManager
    {
        public static void Init()
        {
            AppManager.Events.ThemesChanged += HandleThemesChanged;
        }

        /// <summary>
        /// Ensures a valid current theme is set.
        /// </summary>
        public static void EnsureCurrentTheme()
        {
            if (AppManager.Content.Shell == null)
            {
                throw new Exception("Attempting to set current theme, but Shell is null");
            }

            SetCurrentTheme(
                Settings.GetString("CurrentTheme", AppManager.Content.Shell.Options.GetAsString("theme",""))
                );
        }

        /// <summary>
        /// Resolution order is the theme with the given id, else the first theme in the shell, else
        /// a new blank Theme. For example, with themes A and B and an unknown id X, A becomes
        /// current and "A" is saved.
        /// </summary>
        public static void SetCurrentTheme(string themeId)
        {
            // Find an existing choice.
            Theme t = null;
            bool changed = false;
            var shell = AppManager.Content.Shell;

            var oldThemeId = themeId;
            if (String.IsNullOrEmpty(themeId))
            {
                themeId = oldThemeId;
            }
            if (!String.IsNullOrEmpty(themeId))
            {
                t = shell.Themes.Where(x => x.Id == themeId).FirstOrDefault();
            }

            // Just use the first one
            if (t == null)
            {
                t = shell.Themes.FirstOrDefault();
            }

            // Found one, so use it
            if (t != null)
            {
                // Also counts as changed when the id matches but the shell currently holds a
                // different theme instance.
                if ((t.Id != oldThemeId) || (shell.CurrentTheme != t))
                {
                    shell.CurrentTheme = t;
                    changed = true;
                }
            }
            else
            {
                // Even an empty theme list leaves a non-null CurrentTheme.
                shell.CurrentTheme = new Theme();
                changed = true;
            }

            if (changed)
            {
                Settings.SetString("CurrentTheme", shell.CurrentTheme.Id);
                AppManager.Events.FireThemesChanged();
            }
        }

        static void HandleThemesChanged(object sender, EventArgs e)
        {
            // A new ShellController is created for each notification, because GetUIController does
            // not cache.
            AppManager.UI.GetUIController<ShellController>(UIControllerType.ShellController).OnThemeChanged(AppManager.Content.Shell.CurrentTheme);
        }
    }
}
