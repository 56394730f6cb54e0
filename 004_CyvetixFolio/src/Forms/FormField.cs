/*
 * Holds plain data for one form field: id, label, type, optionality, placeholder, linked form
 * name, default and a list of choices, which starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Cyvetix.Folio.Forms
{
	public class FormField
	{
		public string Id { get; set; }
		public string Label { get; set; }
		public FormFieldType Type { get; set; }
		public bool Optional { get; set; }
		public string Placeholder { get; set; }
		public string Form { get; set; }
		public string Default { get; set; }
		public List<string> Values { get; set; }

		public FormField()
		{
			Values = new List<string>();
		}

	}
}
