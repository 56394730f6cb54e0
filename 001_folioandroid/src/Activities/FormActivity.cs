using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;

namespace folio_android.Activities
{
	/// <summary>
	/// A screen that a dialog controller fills: Show starts it with a layout and a title, and the
	/// controller's setup gets it once its views are made. Close ends it with a result, back with
	/// false; Closed hears the result once.
	/// </summary>
	[Activity (Theme = "@style/Theme.Splash")]
	public class FormActivity : BaseActivity
	{
		// Android makes the activity itself; the setup for the one being started waits here.
		private static Action<FormActivity> _launching;

		public Action<bool> Closed { get; set; }

		public static void Show (int layoutResId, int titleResId, Action<FormActivity> setup)
		{
			var context = Cymetra.App.Current;
			var intent = new Intent (context, typeof (FormActivity));
			intent.PutExtra ("layout", layoutResId);
			intent.PutExtra ("title", titleResId);
			_launching = setup;
			context.StartActivity (intent);
		}

		protected override void OnCreate (Bundle bundle)
		{
			OnCreate (bundle, Intent.GetIntExtra ("layout", 0), Resources.GetString (Intent.GetIntExtra ("title", 0)), 0, false);

			var setup = _launching;
			_launching = null;
			if (setup != null)
				setup (this);
		}

		/// <summary>
		/// What the form holds for each field with an id in the forms (a nested form's link aside).
		/// </summary>
		public static Dictionary<string, string> Values (FormsSettings forms, Form form)
		{
			return forms.Forms.SelectMany (f => f.Fields).Where (f => f.Type != FormFieldType.Form && !string.IsNullOrEmpty (f.Id))
				.GroupBy (f => f.Id).ToDictionary (g => g.Key, g => form.GetValue (g.Key));
		}

		public void Close (bool result)
		{
			Finish ();
			var closed = Closed;
			Closed = null;
			if (closed != null)
				closed (result);
		}

		public override void OnBackPressed ()
		{
			Close (false);
		}
	}
}
