using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using Cyvetix.Folio;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace folio_android.Activities
{
	/// <summary>
	/// Edits the user's name and user name, or the fields of the content's user form when it has
	/// one; Save stores them (a user name is required) and Cancel or back leaves them. The caller
	/// hears whether the user was saved.
	/// </summary>
	[Activity (Label = "@string/user_edit_title", Theme = "@style/Theme.Splash")]
	public class UserEditActivity : Activity
	{
		// The user and callback of the screen being started, taken over by it in OnCreate.
		private static User s_user;
		private static Action<bool> s_callback;

		private User m_user;
		private Action<bool> m_callback;
		private Form m_form;

		public static void Edit (Context context, User user, bool firstTime, Action<bool> callback)
		{
			s_user = user;
			s_callback = callback;
			context.StartActivity (new Intent (context, typeof (UserEditActivity)).PutExtra ("first-time", firstTime));
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.user_edit);
			m_user = s_user;
			m_callback = s_callback;
			s_user = null;
			s_callback = null;

			FindViewById<EditText> (Resource.Id.user_first_name).Text = m_user.FirstName;
			FindViewById<EditText> (Resource.Id.user_last_name).Text = m_user.LastName;
			FindViewById<EditText> (Resource.Id.user_name).Text = m_user.UserName;
			// The content's user form, filled from the user, takes the fixed boxes' place.
			var forms = AppManager.Content.Shell.UserSettings.FormsSettings;
			if (forms.GetStartupForm () != null) {
				m_form = new Form (forms, m_user);
				FindViewById<LinearLayout> (Resource.Id.user_form).AddView (m_form.View);
				foreach (var id in new [] { Resource.Id.user_first_name, Resource.Id.user_last_name, Resource.Id.user_name }) {
					FindViewById (id).Visibility = Android.Views.ViewStates.Gone;
				}
			}
			// The first time the user must be set up, so there is no cancelling.
			if (Intent.GetBooleanExtra ("first-time", false)) {
				FindViewById (Resource.Id.user_cancel).Visibility = Android.Views.ViewStates.Gone;
			}

			FindViewById (Resource.Id.user_save).Click += (sender, e) => Save ();
			FindViewById (Resource.Id.user_cancel).Click += (sender, e) => Close (false);
		}

		public override void OnBackPressed ()
		{
			if (FindViewById (Resource.Id.user_cancel).Visibility == Android.Views.ViewStates.Visible) {
				Close (false);
			}
		}

		private void Save ()
		{
			var userName = (m_form != null ? m_form.GetValue ("username") : FindViewById<EditText> (Resource.Id.user_name).Text).Trim ();
			if (userName.Length == 0) {
				Cymetra.MessageBox.Alert (Title, Resources.GetString (Resource.String.user_name_required));
				return;
			}
			if (m_form != null) {
				foreach (var value in FormActivity.Values (AppManager.Content.Shell.UserSettings.FormsSettings, m_form)) {
					m_user.SetValue (value.Key, value.Value.Trim ());
				}
			} else {
				m_user.FirstName = FindViewById<EditText> (Resource.Id.user_first_name).Text.Trim ();
				m_user.LastName = FindViewById<EditText> (Resource.Id.user_last_name).Text.Trim ();
			}
			m_user.UserName = userName;
			using (var users = new Users ()) {
				users.Update (m_user);
			}
			Close (true);
		}

		private void Close (bool saved)
		{
			Finish ();
			if (m_callback != null) {
				m_callback (saved);
			}
		}
	}
}
