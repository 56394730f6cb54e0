using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Cyvetix.Folio.Api;

namespace Cyvetix.Folio.Forms
{
	/// <summary>
	/// Groups form elements under a caption.
	/// </summary>
	public class FormSection
	{
		public List<Element> Elements { get; private set; }

		public string Caption { get; set; }

		/// <summary>
		/// The caption argument is not stored and Elements stays null after construction.
		/// </summary>
		public FormSection(string caption)
		{
		}
	}
}
