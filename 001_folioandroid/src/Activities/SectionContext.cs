using Android.Content;

using Cyvetix.Folio.Api;

namespace folio_android.Activities
{
	/// <summary>
	/// The screen that a module's view opens from, as the controller of the module's section:
	/// the view shows the section's command buttons.
	/// </summary>
	public class SectionContext : ContextWrapper, ISectionController
	{
		public SectionContext (Context screen, Section section) : base (screen)
		{
			Section = section;
		}

		public Section Section { get; private set; }
	}
}
