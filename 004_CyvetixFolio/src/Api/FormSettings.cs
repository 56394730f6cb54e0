/*
 * Holds form definitions, each an id with its fields, and finds one by id.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvetix.Folio.Forms;

namespace Cyvetix.Folio.Api
{
	public class FormSettings
	{
		public string Id { get; set; }
		public List<FormField> Fields { get; private set; }

		public FormSettings()
		{
			this.Fields = new List<FormField>();
		}
	}

	public class FormsSettings
	{
		public string StartupId { get; set; }
		public List<FormSettings> Forms { get; private set; }

		public FormSettings GetStartupForm()
		{
			return FindForm(this.StartupId);
		}

		public FormSettings FindForm(string id)
		{
			// Returns the first form whose id matches, or null when none does, so GetStartupForm
			// also yields null for an unset or unknown StartupId.
			return this.Forms.Where(f => f.Id == id).FirstOrDefault();
		}

		public FormsSettings()
		{
			this.Forms = new List<FormSettings>();
		}
	}
}
