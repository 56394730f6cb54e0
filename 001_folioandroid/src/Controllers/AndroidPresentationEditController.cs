using System;
using Android.Widget;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// A form for a presentation's title and description; Save stores it and closes the form.
	/// </summary>
	public class AndroidPresentationEditController : PresentationEditController
	{
		public override void Invoke (Presentation presentation, bool isNew, Action<bool> callback)
		{
			FormActivity.Show (Resource.Layout.presentation_edit, isNew ? Resource.String.presentation_new : Resource.String.presentation_edit, form => {
				var title = form.FindViewById<EditText> (Resource.Id.presentation_edit_title);
				var description = form.FindViewById<EditText> (Resource.Id.presentation_edit_description);
				title.Text = presentation.Title ?? "";
				description.Text = presentation.Description ?? "";
				form.Closed = callback;
				form.FindViewById (Resource.Id.presentation_edit_save).Click += (sender, e) => {
					presentation.Title = title.Text;
					presentation.Description = description.Text;
					if (Save (presentation, isNew))
						form.Close (true);
				};
			});
		}
	}
}
