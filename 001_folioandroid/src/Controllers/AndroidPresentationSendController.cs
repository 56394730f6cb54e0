using System;
using System.Collections.Generic;
using Android.Widget;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// A form for the recipients (one a line) and subject; Send sends the presentation and the
	/// form closes once it has gone. Entries that fail the checks keep the form open.
	/// </summary>
	public class AndroidPresentationSendController : PresentationSendController
	{
		public override void Invoke (Presentation presentation, Action<bool> callback)
		{
			FormActivity.Show (Resource.Layout.send_form, Resource.String.send_presentation, form => {
				form.Closed = callback;
				form.FindViewById (Resource.Id.send_ok).Click += (sender, e) => {
					var values = new Dictionary<string, string> {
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
