/*
 * Checks that a Form builds sections and views from form settings parsed out of XML, and that it
 * reads back the values entered into its elements. Parse wraps the form markup in users and forms
 * elements and loads it through FormsSettingsParser. Texts walks the view tree a Form exposes and
 * collects what a user would see. The first test fills an entry and a list and reads both back by
 * field id. The second test opens a linked form from its button and finds a nested field's value
 * from the root form.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Views;
using Android.Widget;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Parsers;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Forms built from form settings over the stand-in's views.
	/// </summary>
	[Collection ("Device")]
	public class FolioFormsTests
	{
		private static FormsSettings Parse (string forms)
		{
			var settings = new FormsSettings ();
			// The fragment is wrapped in users and forms elements before parsing. The bool result
			// is asserted, so a failed load stops the test here rather than surfacing later as
			// missing sections. Settings is passed by ref, so the parser may replace the instance.
			Assert.True (new FormsSettingsParser ().LoadFromXml (XElement.Parse ("<users><forms>" + forms + "</forms></users>"), "pkg", "/pkg/", ref settings));
			return settings;
		}

		/// <summary>The non-empty texts of the visible views under view, in order.</summary>
		private static List<string> Texts (View view)
		{
			var texts = new List<string> ();
			// A view that is not visible returns an empty list without descending into its
			// children. The children of a hidden group are therefore left out even when they are
			// visible themselves.
			if (view.Visibility != ViewStates.Visible)
				return texts;
			var text = view as TextView;
			// Button derives from TextView on Android, so button captions are collected as well.
			// Null and empty texts are skipped.
			if (text != null && !string.IsNullOrEmpty (text.Text))
				texts.Add (text.Text);
			var group = view as ViewGroup;
			// Children are visited depth-first in index order, so the list follows the layout
			// order.
			for (int i = 0; group != null && i < group.ChildCount; i++)
				texts.AddRange (Texts (group.GetChildAt (i)));
			return texts;
		}

		[Fact]
		public void AFormShowsItsFieldsUnderHeadingsAndReadsBackWhatIsEntered ()
		{
			var settings = Parse ("<form id='profile'><fields>" +
				"<field type='heading'><label>About you</label></field>" +
				"<field id='firstname'><label>First name</label></field>" +
				"<field id='region' type='list'><label>Region</label><value>North</value><value>South</value></field>" +
				"<field type='heading'><label>Account</label></field>" +
				"<field id='password' type='password'><label>Password</label></field>" +
				"</fields></form>");
			var user = new User { FirstName = "Ann", Password = "secret" };

			using (var form = new Form (settings, user)) {
				// Only heading fields become section captions, and the fields after a heading go
				// into its section. That makes firstname and region elements 0 and 1 of section 0,
				// as the casts below rely on.
				Assert.Equal (new[] { "About you", "Account" }, form.Sections.Select (s => s.Caption));
				// Labels are interleaved with current values: the entry shows the user's FirstName
				// and the password field shows its Password. The region list adds only its label,
				// not its values.
				Assert.Equal (new[] { "About you", "First name", "Ann", "Region", "Account", "Password", "secret" }, Texts (form.View));

				((EntryElement) form.Sections [0].Elements [0]).Entry.Text = "Bea";
				((ListElement) form.Sections [0].Elements [1]).List.PerformItemClick (null, 1, 1);

				// Values come from the widget state, not from the User object: the text typed
				// after construction, and the list item at position 1.
				Assert.Equal ("Bea", form.GetValue ("firstname"));
				Assert.Equal ("South", form.GetValue ("region"));
				Assert.Equal ("secret", form.GetValue ("password"));
				// A field id with no field gives an empty string, not null or an exception.
				Assert.Equal ("", form.GetValue ("nothing"));
			}
		}

		[Fact]
		public void ALinkedFormOpensFromItsButtonAndItsValuesAreFoundFromTheRoot ()
		{
			var settings = Parse ("<form id='order'><fields><field id='company' type='form' form='company'><label>Company</label></field></fields></form>" +
				"<form id='company'><fields><field id='companyname'><label>Name</label></field></fields></form>");

			using (var form = new Form (settings)) {
				Assert.Equal (new[] { "Company" }, Texts (form.View));
				// Child 1 of the section's view group is the button that opens the linked form.
				var link = (Button) ((ViewGroup) form.Sections [0].View).GetChildAt (1);
				Assert.True (link.PerformClick ());
				// After the click, the linked form's field label shows under the same root view.
				Assert.Equal (new[] { "Company", "Name" }, Texts (form.View));

				// A form-type field element is itself a Form with its own sections.
				var company = (Form) form.Sections [0].Elements [0];
				((EntryElement) company.Sections [0].Elements [0]).Entry.Text = "Acme";
				// GetValue on the root form finds a field that lives in the nested form.
				Assert.Equal ("Acme", form.GetValue ("companyname"));
			}
		}
	}
}
