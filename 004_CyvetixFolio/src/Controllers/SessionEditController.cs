/*
 * Base for screens that create or edit a session. Subclasses implement Invoke and call Save, which
 * validates and alerts with the first failure message. Otherwise it stamps LastUpdated with local
 * time and adds or updates the record in the Sessions store. Validation requires a title and a
 * newline-separated contact list in which every line passes the email check.
 */
using System;

using Cyvetix.Folio;
using Cymetra;
using Cymetra.Validation;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Controllers
{
	public abstract class SessionEditController : Disposable
	{
		public abstract void Invoke (Session session, bool isNew, Action<bool> callback);

		protected bool Save (Session session, bool isNew)
		{
			string message = Validate (session);
			if (!string.IsNullOrEmpty (message)) {
				MessageBox.Alert ("Check Your Entries", message);
				return false;
			}
			session.LastUpdated = DateTime.Now;
			using (var sessions = new Stores.Sessions ()) {
				if (isNew) {
					sessions.Add (session);
				} else {
					sessions.Update (session);
				}
			};
			return true;
		}

		string Validate (Session session)
		{
			try {
				Input.ValidateStringNullOrNotEmpty (session.Title, "Title is required");

				Input.ValidateStringNullOrNotEmpty (session.Emails, "One or more contact is required");
				var e = session.Emails.Split (new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				// Catches a contact list made only of newlines, such as "\n\n", which splits into
				// zero entries.
				if (e.Length == 0) {
					throw new ValidationException ("One or more contact is required");
				}
				foreach (var email in e) {
					Input.ValidateStringAsEmail (email, string.Format ("'{0}' is an invalid email", email));
				}
			} catch (ValidationException ex) {
				return ex.Message;
			}
			return "";
		}
	}
}
