/*
 * Builds a package from a session's presentations and uploads it to the configured package server,
 * then reports the result to the user and to an optional callback. Send first runs Validate over
 * the caller's entries. A non-empty error stops it with an alert and callback(false). Otherwise
 * the work runs inside a progress popup, which prepares metadata and a server-issued version,
 * fills the builder with user, session and caller values, adds the session's presentations and
 * publishes the result. Subclasses start the flow through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyvetix.Folio.Models;
using Cymetra;
using Cymetra.And.Packaging;
using Cymetra.Validation;
using Cyvetix.Folio.Mspec;

namespace Cyvetix.Folio.Controllers
{
	public abstract class SessionSendController
	{
		// constructors

		public SessionSendController()
		{
		}

		/// <summary>
		/// Subclasses call this with values gathered from the user. callback may be null, and it
		/// receives true only when Publish returns without throwing.
		/// </summary>
		protected void Send(Session session, Dictionary<string, string> values, Action<bool> callback)
		{
			// The popup lambda and the main-thread result display both capture this flag, so it is
			// set only after Publish has completed.
			bool success = false;

			// validate

			string err = Validate(session, values);

			if (!string.IsNullOrEmpty(err))
			{
				MessageBox.Alert("Check Your Entries", err);

				if (callback != null)
				{
					callback(false);
				}

				return;
			}

			// send

			var progressPopup = AppManager.UI.GetNewProgressPopup();
			progressPopup.Mode = PopupProgressMode.Indeterminate;
			progressPopup.TitleText = "Sending '" + session.Title + "'";
			progressPopup.DetailText = "Preparing...";

			progressPopup.ShowWhileExecuting(() => 
				{
					string message = "";

					try
					{
						var currentUser = AppManager.Users.CurrentUser;

						// create metadata

						var meta = new Metadata();
						meta.Authors = session.Emails;
						meta.Description = string.IsNullOrEmpty(session.Title) ? "No Title" : session.Title;
						meta.Summary = "";
						meta.Tags = "Presentation For Me";
						meta.ReleaseNotes = "";

						// generate id + version from authors and last editor + session key

						meta.Id = string.Format("{0}_{1}", Utility.StripNonAlphaNumericAndSpaces(currentUser.UserName, "anonymous"), session.Key);

                        var versionTask = PackageBuilder.GetNextVersion(
                            AppManager.Content.Shell.PresentationSettings.SendPackageServerURL,
                            meta.Id);
                        // Wait blocks the popup work until the server answers. A failed task
                        // surfaces as an AggregateException, which the catch below reports with
                        // that exception's message.
                        versionTask.Wait();

						meta.Version = versionTask.Result.ToString();

						// create it

						var packageBuilder = new PackageBuilder();

						packageBuilder.ProcessingInfo.Set("user", currentUser.FullName);
						packageBuilder.ProcessingInfo.Set("username", currentUser.UserName);

						foreach (var field in currentUser.GetAdditionalFields ())
						{
							packageBuilder.ProcessingInfo.Set("user-" + field, currentUser.GetValue(field));
						}

						packageBuilder.ProcessingInfo.Set("title", session.Title);
						packageBuilder.ProcessingInfo.Set("description", "");

						// Caller values are set after the user and title entries, in the
						// dictionary's enumeration order.
						foreach (var val in values)
						{
							packageBuilder.ProcessingInfo.Set(val.Key, val.Value);
						}
						
						packageBuilder.IssueMeta.Set("folio-session-id", session.ID.ToString());
						packageBuilder.IssueMeta.Set("folio-session-title", session.Title);
						packageBuilder.IssueMeta.Set("folio-session-subtitle", "Updated: " + DateTime.Now.ToString("f"));

						// add session presentations

						using (var pres = new Stores.Presentations())
						{
							var items = pres.GetBySession(session.ID);

							foreach (var item in items)
							{
								packageBuilder.AddPresentation(item);
							}
						}

						// create package

						using(var package = packageBuilder.Build(meta, false))
						{
							// send it!

							AppManager.UI.GetCurrentProgressPopup().DetailText = string.Format("Uploading session...", package.Version.ToString());

							package.Publish(
							    AppManager.Content.Shell.PresentationSettings.SendPackageServerURL,
							    AppManager.Content.Shell.PresentationSettings.SendPackageServerAPI);
							
							message = string.Format("Session '{0}' was sent successfully", session.Title);
							success = true;
						}
					}
					catch (Exception ex)
					{
						message = "Sending presentation failed: " + ex.Message;
					}

					// show result on main

					Cymetra.Threading.InvokeOnMainThread(() =>
					{
						if (success)
						{
							AppManager.UI.StatusPopup.ShowSuccess(message);
						}
						else
						{
							MessageBox.Alert("Send Failed", message);
						}
					});

					// callback

					if (callback != null)
					{
						// Runs directly in this lambda rather than inside the main-thread
						// invocation above, so it is not guaranteed to run on the main thread.
						callback(success);
					}
				}, true);
		}

		// platform-invoked functions

		public abstract void Invoke(Session session, Action<bool> callback);

		// private functions

		private string Validate(Session session, Dictionary<string, string> values)
		{
			// Each key is checked before it is indexed, so a missing key yields a validation
			// message instead of a KeyNotFoundException.
			try
			{
				// validate entries

				Input.ValidateDictionaryHasKey(values, "email-recipients", "Must include key '{0}'.");
				Input.ValidateStringNullOrNotEmpty(values["email-recipients"], "Contacts is required");

				Input.ValidateDictionaryHasKey(values, "email-subject", "Must include key '{0}'.");
				Input.ValidateStringNullOrNotEmpty(values["email-subject"], "Subject is required");
			}
			catch(ValidationException ex)
			{
				return ex.Message;
			}

			// validate emails

			string emails = values["email-recipients"];
			// Expects one recipient per line. Blank lines are dropped, and the first invalid
			// address ends the check with a message that names it.
			string[] lines = emails.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (var line in lines)
			{
				if (!Cymetra.Validation.EmailAddress.TryValidate(line))
				{
					return "Your contact list contains an invalid email '" + line + "'.";
				}
			}

			// An empty result means the entries are valid, and Send tests it with IsNullOrEmpty.
			return "";
		}
	}
}
