using Android.Widget;
using Cymetra;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using folio_android.Activities;
using Image = Cymetra.UI.Image;

namespace folio_android.Controllers
{
	/// <summary>
	/// The custom slide editor: a form for the slide's title, body, text and background colours
	/// (#RRGGBB) and background picture (an image file; left empty the slide keeps its own). Save
	/// draws and saves the slide and hands it to the container.
	/// </summary>
	public static class CustomSlideEditor
	{
		public static void Show (CustomSlideState state, bool isNew, ICustomSlideContainer container)
		{
			FormActivity.Show (Resource.Layout.slide_edit, isNew ? Resource.String.slide_new : Resource.String.slide_edit, form => {
				var title = form.FindViewById<EditText> (Resource.Id.slide_edit_title);
				var body = form.FindViewById<EditText> (Resource.Id.slide_edit_body);
				var textColor = form.FindViewById<EditText> (Resource.Id.slide_edit_text_color);
				var backgroundColor = form.FindViewById<EditText> (Resource.Id.slide_edit_background_color);
				var backgroundImage = form.FindViewById<EditText> (Resource.Id.slide_edit_background_image);
				title.Text = state.Title;
				body.Text = state.Body;
				textColor.Text = state.TextForeColor.ToHex ();
				backgroundColor.Text = state.BackgroundColor.ToHex ();
				form.FindViewById (Resource.Id.slide_edit_save).Click += (sender, e) => {
					state.Title = title.Text;
					state.Body = body.Text;
					state.TextForeColor = Parsing.TryParseColor (textColor.Text, state.TextForeColor);
					state.BackgroundColor = Parsing.TryParseColor (backgroundColor.Text, state.BackgroundColor);
					if (backgroundImage.Text.Length > 0)
						state.BackgroundImage = Image.FromFile (backgroundImage.Text);
					if (!new AndroidSessionController ().CreateSlideFromState (state))
						return;
					form.Close (true);
					if (isNew)
						container.InsertItem (CustomSlide.FromState (state));
					else
						container.UpdateItem (CustomSlide.FromState (state));
				};
			});
		}
	}
}
