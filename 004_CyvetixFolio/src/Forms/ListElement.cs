using System.Collections.Generic;
using Android.Widget;
using Cymetra;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// A choice from a list: a label, the chosen value and the list of choices; tapping a row
	/// chooses it.
	/// </summary>
	public class ListElement : Element
	{
		private TextView _choice;

		public ListView List { get; private set; }

		public ListElement(string label, List<string> values, string value) : base(label, "", value, false)
		{
			_choice = new TextView(App.Current) { Text = value ?? "" };
			List = new ListView(App.Current) { Id = Android.Views.View.GenerateViewId(), Adapter = new ArrayAdapter<string>(App.Current, Android.Resource.Layout.SimpleListItem1, values) };
			List.ItemClick += (sender, e) => Value = values[e.Position];

			var layout = new LinearLayout(App.Current) { Orientation = Android.Widget.Orientation.Vertical };
			layout.AddView(new TextView(App.Current) { Text = label ?? "" });
			layout.AddView(_choice);
			layout.AddView(List);
			View = layout;
		}

		public override string Value
		{
			get { return _choice.Text; }
			set { _choice.Text = value ?? ""; }
		}
	}
}
