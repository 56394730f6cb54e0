/*
 * Pairs each presentation and session controller kind, and the tag selector, with the Android
 * class that implements it, so that Folio's config can create these classes when one of those
 * controllers is needed.
 */
using Cyvetix.Folio;

namespace folio_android.Controllers
{
	/// <summary>
	/// Holds no state; it exists only to carry Register.
	/// </summary>
	public static class DialogControllers
	{
		/// <summary>
		/// Registers the app's screens and dialogs for presentations, sessions and tag filters.
		/// </summary>
		public static void Register (Config config)
		{
			config.RegisterController (typeof (AndroidPresentationEditController), UIControllerType.PresentationEditController);
			config.RegisterController (typeof (AndroidPresentationPickController), UIControllerType.PresentationPickController);
			config.RegisterController (typeof (AndroidPresentationSendController), UIControllerType.PresentationSendController);
			config.RegisterController (typeof (AndroidSessionController), UIControllerType.SessionController);
			config.RegisterController (typeof (AndroidSessionEditController), UIControllerType.SessionEditController);
			config.RegisterController (typeof (AndroidSessionSendController), UIControllerType.SessionSendController);
			config.RegisterController (typeof (AndroidTagsSelectorController), UIControllerType.TagsSelectorController);
		}
	}
}
