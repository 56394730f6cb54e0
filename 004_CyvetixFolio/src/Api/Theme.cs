/*
 * Defines the theme type: a module item holding title visibility, accent, button, caption and
 * command bar colours, and four separate background configurations that each new theme creates
 * empty.
 */
namespace Cyvetix.Folio.Api
{
	public class Theme : ModuleItem
	{
		public BackgroundStyle BackgroundStyle;
		public bool TitleVisible = true;
		public Cymetra.UI.Color ColorAccent = Cymetra.UI.Color.FromRGB(0, 0, 0);
		public Cymetra.UI.Color ColorButtons = Cymetra.UI.Color.Gray;
		public Cymetra.UI.Color ColorCaption = Cymetra.UI.Color.FromRGBA(0, 0, 0, 153);
		public BackgroundConfig Background = new BackgroundConfig();
		public BackgroundConfig Overlay = new BackgroundConfig();
		public BackgroundConfig BackgroundFull = new BackgroundConfig();
		public BackgroundConfig BackgroundSection = new BackgroundConfig();
		public Cymetra.UI.Color CommandBarColor = Cymetra.UI.Color.FromRGB(0, 0, 0);
		public float CommandBarAlpha = 0.3f;

		public Theme ()
		{
			// The theme id starts as an empty string rather than null.
			Id = "";
		}
	}
}
