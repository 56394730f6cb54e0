
namespace Cyvetix.Folio {
    /// <summary>
    /// Identifies each controller; the comments group them by the screen area they occupy.
    /// </summary>
    public enum UIControllerType {
        // During app initialization, not ambient
        AppController,
        // main window area
        ShellController,
        PresentationEditController,
        PresentationSendController,
        PresentationPickController,
        // startup window area
        StartupController,
        UserController,
        // dialog
        TagsSelectorController,
        SessionController,
        SessionSendController,
        SessionEditController
    }
}
