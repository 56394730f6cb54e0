using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cymetra;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Base for form input elements; Value holds the entered text and View the element's views.
	/// </summary>
	public class Element : Disposable
	{
		private string _value;

		public virtual string Value
		{
			get { return _value; }
			set { _value = value; }
		}

		public View View { get; protected set; }

		public Element(string label, string placeHolder, string value, bool isPassword)
		{
			_value = value;
		}
	}

	/// <summary>
	/// Passes empty label, placeholder and value with no password masking; its view holds the
	/// sections' views.
	/// </summary>
	public class RootElement : Element
	{
		private LinearLayout _layout;

		public string Caption { get; private set; }

		public List<FormSection> Sections { get; private set; }

		public RootElement(string caption) : base("", "", "", false)
		{
			Caption = caption;
			Sections = new List<FormSection>();
			_layout = new LinearLayout(App.Current) { Orientation = Android.Widget.Orientation.Vertical };
			View = _layout;
		}

		public void Add(FormSection section)
		{
			Sections.Add(section);
			_layout.AddView(section.View);
		}
	}
}
