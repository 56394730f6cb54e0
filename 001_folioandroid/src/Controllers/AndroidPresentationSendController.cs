using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Cyvetix.Folio;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;
using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// A form for the recipients (one a line) and subject, or the content's send form when it has
	/// one (its fields' values are sent); Send sends the presentation and the form closes once it
	/// has gone. Entries that fail the checks keep the form open.
	/// </summary>
	public class AndroidPresentationSendController : PresentationSendController
	{
		public override void Invoke (Presentation presentation, Action<bool> callback)
		{
			FormActivity.Show (Resource.Layout.send_form, Resource.String.send_presentation, form => {
				form.Closed = callback;
				var forms = AppManager.Content.Shell.PresentationSettings.FormsSettings;
				var sendForm = forms.GetStartupForm () == null ? null : new Form (forms);
				if (sendForm != null) {
					form.FindViewById<LinearLayout> (Resource.Id.send_fields).AddView (sendForm.View);
					form.FindViewById (Resource.Id.send_recipients).Visibility = ViewStates.Gone;
					form.FindViewById (Resource.Id.send_subject).Visibility = ViewStates.Gone;
				}
				form.FindViewById (Resource.Id.send_ok).Click += (sender, e) => {
					var values = sendForm != null ? FormActivity.Values (forms, sendForm) : new Dictionary<string, string> {
						{ "email-recipients", form.FindViewById<EditText> (Resource.Id.send_recipients).Text },
						{ "email-subject", form.FindViewById<EditText> (Resource.Id.send_subject).Text }
					};
					Send (presentation, values, sent => {
						if (sent)
							form.RunOnUiThread (() => form.Close (true));
					});
				};
			});
		}
	}
}
