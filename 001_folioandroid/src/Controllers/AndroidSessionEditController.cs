using System;
using Android.Widget;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// A form for a session's title and contacts' e-mails (one a line); Save stores it and closes
	/// the form.
	/// </summary>
	public class AndroidSessionEditController : SessionEditController
	{
		public override void Invoke (Session session, bool isNew, Action<bool> callback)
		{
			FormActivity.Show (Resource.Layout.session_edit, isNew ? Resource.String.session_new : Resource.String.session_edit, form => {
				var title = form.FindViewById<EditText> (Resource.Id.session_edit_title);
				var emails = form.FindViewById<EditText> (Resource.Id.session_edit_emails);
				title.Text = session.Title ?? "";
				emails.Text = session.Emails ?? "";
				form.Closed = callback;
				form.FindViewById (Resource.Id.session_edit_save).Click += (sender, e) => {
					session.Title = title.Text;
					session.Emails = emails.Text;
					if (Save (session, isNew))
						form.Close (true);
				};
			});
		}
	}
}
