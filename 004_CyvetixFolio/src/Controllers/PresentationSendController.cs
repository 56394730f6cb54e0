/*
 * Validates the send options, then packages a presentation with user details and form values and
 * publishes it to the configured send server behind a progress popup. A validation failure shows
 * an alert and calls back false at once. Otherwise the packaging runs inside ShowWhileExecuting,
 * the outcome is shown on the main thread, and the callback receives the success flag.
 */
using System;
using System.Collections.Generic;

using Cyvetix.Folio;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using Cymetra;
using Cymetra.Interfaces;
using Cymetra.Validation;

namespace Cyvetix.Folio.Controllers
{
	public abstract class PresentationSendController
	{
		public abstract void Invoke (Presentation presentation, Action<bool> callback);

		protected void Send (Presentation presentation, Dictionary<string, string> values, Action<bool> callback)
		{
			bool success = false;
			string message = Validate (presentation, values);
			if (!string.IsNullOrEmpty (message)) {
				MessageBox.Alert ("Check Your Entries", message);
				if (callback != null) {
					callback (false);
				}
				return;
			}

			var user = AppManager.Users.CurrentUser;
			// An empty username on the presentation is filled from the current user and stays set
			// on the object after sending.
			if (string.IsNullOrEmpty (presentation.Username)) {
				presentation.Username = user.UserName;
			}

			// The package ID is the sanitized username plus a new GUID, with "anonymous" passed as
			// the helper's fallback, so repeated sends of the same presentation get distinct IDs.
			var packageId = string.Format ("{0}_{1}", Utility.StripNonAlphaNumericAndSpaces (presentation.Username, "anonymous"), Guid.NewGuid ().ToString ());

			var popup = AppManager.UI.GetNewProgressPopup ();
			popup.Mode = Cymetra.PopupProgressMode.Indeterminate;
			popup.TitleText = "Sending '" + presentation.Title + "'";
			popup.DetailText = "Preparing...";
			popup.ShowWhileExecuting (() => {
				string results = "";
				try {
					var p = new Cyvetix.Folio.Presentations.PresentationPackager (presentation, packageId, false);
					p.Info.Add ("user", user.FullName);
					p.Info.Add ("username", user.UserName);
					foreach (var f in user.GetAdditionalFields()) {
						p.Info.Add ("user-" + f, user.GetValue (f));
					}
					p.Info.Add ("category", presentation.Category);
					p.Info.Add ("title", presentation.Title);
					p.Info.Add ("description", presentation.Description);
					// Every entry in values, including the email keys checked by Validate, is
					// added to the packager's Info after the fixed fields.
					foreach (var kvp in values) {
						p.Info.Add (kvp.Key, kvp.Value);
					}

					using (var package = p.CreatePackage (AppManager.Content.Shell.PresentationSettings.SendPackageServerURL)) {
						AppManager.UI.GetCurrentProgressPopup ().DetailText = string.Format ("Uploading presentation...", package.Version);
						package.Publish (AppManager.Content.Shell.PresentationSettings.SendPackageServerURL, AppManager.Content.Shell.PresentationSettings.SendPackageServerAPI);
						results = string.Format ("Presentation '{0}' was sent successfully", presentation.Title);
						success = true;
					};
				} catch (Exception ex) {
					// Any exception from packaging or publishing becomes a failure message
					// carrying the exception text, and success stays false.
					results = "Sending presentation failed: " + ex.Message;
				}
				// Only the popup and alert are marshalled to the main thread. The callback below
				// is invoked from inside the background action.
				Threading.InvokeOnMainThread(() => {
					if (success) {
						AppManager.UI.StatusPopup.ShowSuccess (results);
					} else {
						MessageBox.Alert ("Send Failed", results);
					}
				});
				if (callback != null) {
					callback (success);
				}
			}, true);
		}

		string Validate (Presentation presentation, Dictionary<string, string> values)
		{
			try {
				Input.ValidateDictionaryHasKey (values, "email-recipients", "Must include key '{0}'.");
				Input.ValidateStringNullOrNotEmpty (values ["email-recipients"], "Recipients is required");
				Input.ValidateDictionaryHasKey (values, "email-subject", "Must include key '{0}'.");
				Input.ValidateStringNullOrNotEmpty (values ["email-subject"], "Subject is required");
			} catch (ValidationException ex) {
				return ex.Message;
			}
			var recipients = values ["email-recipients"];
			// Recipients are one per line, blank lines are dropped, and the first invalid address
			// is quoted in the returned message.
			var emails = recipients.Split (new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var email in emails) {
				if (!EmailAddress.TryValidate(email)) {
					return "Your recipient list contains an invalid email '" + email + "'.";
				}
			}
			return "";
		}
	}
}
