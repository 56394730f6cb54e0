/*
 * Builds a vertical layout whose first child is a caption TextView, then appends each added
 * element's view in order. A RootElement also gets a button captioned with its Caption, placed
 * just before its view. That view starts hidden, and each click toggles it between visible and
 * gone.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Groups form elements under a caption; a nested form shows as a link that opens and closes
	/// it.
	/// </summary>
	public class FormSection
	{
		private LinearLayout _layout;
		private TextView _caption;

		public List<Element> Elements { get; private set; }

		public string Caption
		{
			get { return _caption.Text; }
			set
			{
				_caption.Text = value ?? "";
				_caption.Visibility = string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
			}
		}

		public View View
		{
			get { return _layout; }
		}

		public FormSection(string caption)
		{
			Elements = new List<Element>();
			_layout = new LinearLayout(Cymetra.App.Current) { Orientation = Orientation.Vertical };
			_caption = new TextView(Cymetra.App.Current);
			_layout.AddView(_caption);
			// The caption is set through the property, so a null or empty caption starts with the
			// caption view gone.
			Caption = caption;
		}

		public void Add(Element element)
		{
			Elements.Add(element);

			var root = element as RootElement;
			if (root != null)
			{
				var link = new Button(Cymetra.App.Current) { Id = View.GenerateViewId(), Text = root.Caption };
				link.Click += (sender, e) => root.View.Visibility = root.View.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
				root.View.Visibility = ViewStates.Gone;
				_layout.AddView(link);
			}
			_layout.AddView(element.View);
		}
	}
}
