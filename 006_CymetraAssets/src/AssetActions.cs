/*
 * Keeps named callbacks and offers them as a popup menu anchored to a toolbar button, and provides
 * static helpers that send email and report an AssetResult through a status popup. RegisterAction
 * must be called before the first ShowPopup, because the menu is built once from whatever actions
 * exist at that moment. After that, ShowPopup only toggles the same menu open and closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cymetra.Interfaces;
using Cymetra.UI;

namespace Cymetra.Assets
{
    public partial class AssetActions : Disposable
    {
        /// <summary>
        /// Each key is both the menu label and the lookup key for its callback; Add throws if the
        /// same name is registered twice.
        /// </summary>
        private Dictionary<string, Action> _actions;
        private IPopupMenu _menu;

        public AssetActions()
        {
            _actions = new Dictionary<string, Action>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                _actions.Clear();
            }

            base.Dispose(disposing);
        }

        public void RegisterAction(string name, Action callback)
        {
            _actions.Add(name, callback);
        }

        public void ShowPopup(Button toolbarItem)
        {
            // One-time creation (not re-used yet)
            if (_menu == null)
            {
                _menu = Cymetra.UI.Factory.CreatePopupMenu();
                // Each action name is passed as both the item key and its title, and the item list
                // is never rebuilt.
                _menu.SetItems( _actions.Select(a => new MenuItem(a.Key, a.Key)).ToArray());
            }

            // A second tap on the button while the menu is showing closes it instead of opening it
            // again.
            if (_menu.IsDisplayed == true)
            {
                _menu.Dismiss(true);
            }
            else
            {
                _menu.Show(toolbarItem, PopoverArrowDirection.Up, (MenuItem item) =>
                {
                    // A null item means the menu closed without a choice, so no callback runs.
                    if (item == null)
                        return;

                    if (_actions.ContainsKey(item.Key))
                        _actions[item.Key].Invoke();
                });
            }
        }

        public static void ShowResults(IPopupStatus popupStatus, AssetResult result, string actionPerformed = "Your action")
        {
            // A message is always shown, with the error icon only on failure. A success with no
            // message shows nothing. A failure with no message shows, for example, "Your action
            // failed".
            if (result.HasMessage)
            {
                if (result.Success)
                {
                    popupStatus.Show(result.Message);
                }
                else
                {
                    popupStatus.Show(result.Message, IconType.Error);
                }
            }
            else
            {
                if (!result.Success)
                {
                    popupStatus.Show(actionPerformed + " failed", IconType.Error);
                }
            }
        }

        public static void EmailItem(object controller, string toAddress, string subject, string body, EmailAttachment[] attachments, Action<AssetResult> completed)
        {
            // Reports the error through completed without opening any email screen.
            if (Email.CanSend == false)
            {
                if (completed != null)
                    completed(AssetResult.FromError("You cannot send email from this device"));
                return;
            }

            EmailMessage message = new EmailMessage();
            // An empty address leaves the recipient list empty.
            if (!string.IsNullOrEmpty(toAddress))
                message.Recipients.Add(toAddress);

            message.Subject = subject;
            message.Body = body;
            if (attachments != null)
            {
                message.Attachments.AddRange(attachments);
            }
            Email.ShowMessage(controller, message, (EmailResult emailRes) =>
            {
                AssetResult result;

                // Cancelled and Saved count as successes so that ShowResults shows no error icon.
                // Failed and any other value map to an error.
                switch (emailRes)
                {
                    case EmailResult.Cancelled:
                        result = AssetResult.FromSuccess("Yor email was cancelled");
                        break;
                    case EmailResult.Saved:
                        result = AssetResult.FromSuccess("Yor email was saved");
                        break;
                    case EmailResult.Sent:
                        result = AssetResult.FromSuccess("Yor email was sent");
                        break;
                    case EmailResult.Failed:
                    default:
                        result = AssetResult.FromError("Yor email could not be sent");
                        break;
                }

                if (completed != null)
                    completed(result);
            });
        }
    }
}
