/*
 * Base for screens that create or edit a presentation. Subclasses implement Invoke and call Save,
 * which validates the title, alerts and returns false on failure, and otherwise adds or updates
 * the record in the Presentations store.
 */
using System;

using Cyvetix.Folio;
using Cymetra;
using Cymetra.Validation;
using Cyvetix.Folio.Models;

namespace Cyvetix.Folio.Controllers
{
	public abstract class PresentationEditController
	{
		public abstract void Invoke (Presentation presentation, bool isNew, Action<bool> callback);

		protected bool Save (Presentation presentation, bool isNew)
		{
			string message = Validate (presentation);
			if (!string.IsNullOrEmpty (message)) {
				MessageBox.Alert ("Check Your Entries", message);
				return false;
			}
			using (var presentations = new Stores.Presentations ()) {
				if (isNew) {
					presentations.Add (presentation);
				} else {
					presentations.Update (presentation);
				}
			};
			return true;
		}

		/// <summary>
		/// Returns an empty string when Input accepts the title, otherwise that exception's
		/// message, for example "Title is required".
		/// </summary>
		string Validate (Presentation presentation)
		{
			try {
				Input.ValidateStringNullOrNotEmpty (presentation.Title, "Title is required");
			} catch (ValidationException ex) {
				return ex.Message;
			}
			return "";
		}
	}
}
