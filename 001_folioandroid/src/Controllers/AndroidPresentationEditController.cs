using System;
using System.Linq;
using Android.Widget;
using Cyvetix.Folio;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using folio_android.Activities;

namespace folio_android.Controllers
{
	/// <summary>
	/// A form for a presentation's title, description and category (one of the content's
	/// presentation categories, the first unless one is picked); Save stores it, with the default
	/// icon when it has none, and closes the form.
	/// </summary>
	public class AndroidPresentationEditController : PresentationEditController
	{
		public override void Invoke (Presentation presentation, bool isNew, Action<bool> callback)
		{
			FormActivity.Show (Resource.Layout.presentation_edit, isNew ? Resource.String.presentation_new : Resource.String.presentation_edit, form => {
				var title = form.FindViewById<EditText> (Resource.Id.presentation_edit_title);
				var description = form.FindViewById<EditText> (Resource.Id.presentation_edit_description);
				var category = form.FindViewById<TextView> (Resource.Id.presentation_edit_category);
				var categories = AppManager.Content.Shell.PresentationSettings.Categories;
				title.Text = presentation.Title ?? "";
				description.Text = presentation.Description ?? "";
				category.Text = presentation.Category ?? categories.FirstOrDefault () ?? "";
				var list = form.FindViewById<ListView> (Resource.Id.presentation_edit_categories);
				list.Adapter = new ArrayAdapter<string> (form, Android.Resource.Layout.SimpleListItem1, categories);
				list.ItemClick += (sender, e) => category.Text = categories [e.Position];
				form.Closed = callback;
				form.FindViewById (Resource.Id.presentation_edit_save).Click += (sender, e) => {
					presentation.Title = title.Text;
					presentation.Description = description.Text;
					presentation.Category = category.Text;
					if (presentation.Icon == null)
						presentation.IconImage = PresentationPackager.DefaultIconLarge;
					if (Save (presentation, isNew))
						form.Close (true);
				};
			});
		}
	}
}
