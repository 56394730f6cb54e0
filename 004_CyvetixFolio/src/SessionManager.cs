/*
 * Coordinates the life of presentation sessions over the Sessions, Presentations and
 * PresentationItems stores: creating, starting, ending, editing, sending and deleting them, and
 * pinning favourites. Every method goes through one lazily created SessionController, which holds
 * whether a session is active and visible and which session id is current. The editing, sending,
 * pinning and inserting methods check IsSessionActive first and do nothing, or report false, when
 * no session is active. Creating, editing, deleting and adding content fire SessionsChanged, while
 * starting and ending fire SessionModeChanged. The last pin context accepted by SetPinItemContext
 * is kept in a static field for AddFavorite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cymetra;
using Cymetra.Network;
using Cymetra.Interfaces;
using Cymetra.And.Viewer;
using Cymetra.UI;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

namespace Cyvetix.Folio
{
    public static class SessionManager
    {
        /// <summary>
        /// Cached after the first lookup, so all methods share one controller and its active,
        /// visible and session-id state.
        /// </summary>
        static SessionController _sessionController;
        /// <summary>
        /// Last context accepted by SetPinItemContext; it is reset to null whenever a context is
        /// offered while no session is active.
        /// </summary>
        static PinItemContext _pinItemContext;
        
        static SessionController SessionController
        {
            get
            {
                if (_sessionController == null)
                {
                    // GetUIController creates a new instance on every call, so this cache is what
                    // keeps a single shared controller.
                    _sessionController = AppManager.UI.GetUIController<SessionController>(UIControllerType.SessionController);
                }
                return _sessionController;
            }
        }

        /// <summary>
        /// Opens the edit controller on a new Session and, only if the user creates it, adds an
        /// intro presentation for it. With presentationId 0 that intro gets one custom slide titled
        /// after the session; otherwise the items of the given presentation are copied into it. The
        /// callback receives created and session.ID whether or not the session was created.
        /// </summary>
        public static void AddNewSession(int presentationId, Action<bool, int> callback)
        {
            var session = new Session();

            var controller = AppManager.UI.GetUIController<SessionEditController>(UIControllerType.SessionEditController);
            controller.Invoke(session, true, (created) =>
            {
                if (created)
                {
                    using (var presentations = new Stores.Presentations())
                    {
                        // Added to the store before any items, because the slide's PresentationID
                        // and the copy target both use its ID.
                        var sessionIntroPresentation = new Presentation();
                        sessionIntroPresentation.SessionID = session.ID;
                        sessionIntroPresentation.Type = PresentationSpecialType.SessionIntro;
                        sessionIntroPresentation.Username = "";
                        sessionIntroPresentation.Title = "Intro";
                        sessionIntroPresentation.Description = "An introduction to your presentation. Please read me.";
                        presentations.Add(sessionIntroPresentation);

                        if (presentationId == 0)
                        {
                            var slideState = CustomSlideState.NewState();
                            slideState.Title = session.Title;
                            slideState.Body = "Include details here...";
                            // The slide is stored only if the session controller accepts the
                            // state; otherwise the intro presentation stays empty.
                            if (SessionController.CreateSlideFromState(slideState))
                            {
                                PresentationItem newItem = CustomSlide.FromState(slideState).AsPresentationItem();
                                newItem.PresentationID = sessionIntroPresentation.ID;
                                using (var items = new PresentationItems())
                                {
                                    items.AddWithoutNotification(newItem);
                                }
                            }
                        }
                        else
                        {
                            presentations.CopyPresentationItems(presentationId, sessionIntroPresentation.ID);
                        }
                    }

                    AppManager.UI.StatusPopup.ShowCreated("Session started");
                    AppManager.Events.FireSessionsChanged();
                }
                
                if (callback != null)
                {
                    callback(created, session.ID);
                }
                // The edit controller is disposed inside its own completion handler, after the
                // callback has run.
                controller.Dispose();
            });
        }
        
        public static void StartSession(int sessionId)
        {
            using (var sessions = new Stores.Sessions())
            {
                var session = sessions.GetById(sessionId);
                // Whitespace-only keys count as missing and are replaced as well.
                if (String.IsNullOrWhiteSpace(session.Key))
                {
                    session.Key = Guid.NewGuid().ToString();
                    sessions.Update(session);
                }
            }
            
            SessionController.Start(sessionId);
            AppManager.Events.FireSessionModeChanged();
            AppManager.UI.Navigate("folio://root");
        }

        public static void EndSession()
        {
            // Guarding on IsActive means the mode-change event fires only on a real transition
            // from active to inactive.
            if (!SessionController.IsActive)
            {
                return;
            }

            SessionController.End();
            AppManager.Events.FireSessionModeChanged();
        }

        public static void ShowSession()
        {
            // Show and Hide are each guarded by the current visibility, so repeated calls do not
            // re-trigger them.
            if (SessionController.IsVisible)
            {
                return;
            }

            SessionController.Show();
        }

        public static void HideSession()
        {
            if (!SessionController.IsVisible)
            {
                return;
            }

            SessionController.Hide();
        }

        public static bool IsSessionVisible
        {
            get { return SessionController.IsVisible; }
        }

        public static bool IsSessionActive
        {
            get { return SessionController.IsActive; }
        }

        /// <summary>
        /// With no active session the callback gets false at once and no editor opens. Otherwise
        /// the current session is loaded and edited in place: the second Invoke argument is false
        /// here, and true when a session is created.
        /// </summary>
        public static void EditSession(Action<bool> callback)
        {
            if (!IsSessionActive)
            {
                if (callback != null)
                {
                    callback(false);
                }
                return;
            }

            Session session = null;
                
            using (var sessions = new Stores.Sessions())
            {
                session = sessions.GetById(SessionController.SessionId);
            }

            var controller = AppManager.UI.GetUIController<SessionEditController>(UIControllerType.SessionEditController);
            controller.Invoke(session, false, (success) =>
            {
                if (success)
                {
                    AppManager.Events.FireSessionsChanged();
                }
                
                if (callback != null)
                {
                    callback(success);
                }
                controller.Dispose();
            });
        }

        /// <summary>
        /// Sends the active session only when it has content. The server is checked first; then the
        /// favourites, intro and other presentations are tried in turn, and the first non-empty set
        /// is enough. For example, a session with only an intro presentation passes at the second
        /// lookup.
        /// </summary>
        public static void SendSession(Action<bool> callback)
        {
            if (!IsSessionActive)
            {
                if (callback != null)
                {
                    callback(false);
                }
                return;
            }

            Session session = null;

            using (var sessions = new Stores.Sessions())
            {
                session = sessions.GetById(SessionController.SessionId);
            }

            // When the server is unavailable, and when there is nothing to send below, the method
            // returns without invoking callback, unlike the inactive case above.
            if (!Availability.IsServerAvailable(AppManager.Content.Shell.PresentationSettings.SendPackageServerURL, false, "send session"))
            {
                return;
            }
            
            using (var presentations = new Stores.Presentations())
            {
                var data = presentations.GetBySession(SessionController.SessionId, PresentationSpecialType.SessionFavorites);
                // Count() only tests for emptiness here; the presentations found are not passed
                // on, so the three lookups act purely as a content check.
                if (data.Count() == 0)
                {
                    data = presentations.GetBySession(SessionController.SessionId, PresentationSpecialType.SessionIntro);
                    if (data.Count() == 0)
                    {
                        data = presentations.GetBySession(SessionController.SessionId, PresentationSpecialType.SessionOther);
                        if (data.Count() == 0)
                        {
                            Cymetra.MessageBox.Alert(
                                "Nothing to Send",
                                "You may not send a session that has no content. Please add an intro slide and try sending again.",
                                null);
                            return;
                        }
                    }
                }
            }

            var controller = AppManager.UI.GetUIController<SessionSendController>(UIControllerType.SessionSendController);
            // From here the callback is handed to the send controller rather than called directly.
            controller.Invoke(session, callback);        
        }
        
        /// <summary>
        /// Stores the context only while a session is active and derives CanFavorite from whether
        /// it offers OneToSlides items. A null context turns favouriting off.
        /// </summary>
        public static void SetPinItemContext(PinItemContext pinItemContext)
        {
            if (!IsSessionActive)
            {
                _pinItemContext = null;
                return;
            }

            _pinItemContext = pinItemContext;
            if (pinItemContext != null)
            {
                SessionController.CanFavorite = pinItemContext.HasType(PinItemType.OneToSlides);
            }
            else
            {
                SessionController.CanFavorite = false;
            }
        }

        /// <summary>
        /// Clips every OneToSlides item that the stored context resolves into the session's
        /// favourites presentation, creating that presentation on first use. It does nothing when
        /// there is no active session, no context, or nothing resolved.
        /// </summary>
        public static void AddFavorite()
        {
            if (!IsSessionActive)
            {
                return;
            }

            if (_pinItemContext == null)
            {
                return;
            }

            var pinItems = new List<PinItem>();
            // Resolver fills the list passed to it rather than returning one.
            _pinItemContext.Resolver(PinItemType.OneToSlides, pinItems);

            if (pinItems.Count == 0)
            {
                return;
            }
            
            Presentation favoritesPresentation = null;
            using (var presentations = new Stores.Presentations())
            {
                var data = presentations.GetBySession(SessionController.SessionId, PresentationSpecialType.SessionFavorites);
                if (data.Count() == 0)
                {
                    favoritesPresentation = new Presentation();
                    favoritesPresentation.SessionID = SessionController.SessionId;
                    favoritesPresentation.Type = PresentationSpecialType.SessionFavorites;
                    favoritesPresentation.Username = "";
                    favoritesPresentation.Title = "Favorites";
                    favoritesPresentation.Description = "Items that you chose as favorites during your presentation";
                    presentations.Add(favoritesPresentation);
                }
                else
                {
                    // If several favourites presentations exist for the session, only the first
                    // receives the items.
                    favoritesPresentation = data.First();
                }
            }

            foreach (var pinItem in pinItems)
            {
                // Each item is clipped at its own ItemPosition into the favourites presentation's
                // ID.
                AppManager.Presentations.ClipItemToPresentation(pinItem.Item, true, false, favoritesPresentation.ID, pinItem.ItemPosition);
            }

            AppManager.Events.FireSessionsChanged();
        }

        /// <summary>
        /// Links an existing presentation to the active session. The loaded record gets the session
        /// id, the SessionOther type and Imported false, and is passed to Add; then items are
        /// copied from presentationId to the ID the record has after Add. Any exception is tracked,
        /// shown as a failure popup and reported as false.
        /// </summary>
        public static bool InsertPresentation(int presentationId)
        {
            if (!IsSessionActive)
            {
                return false;
            }

            try
            {
                using (var presentations = new Stores.Presentations())
                {
                    var sessionPresentation = presentations.GetById(presentationId);
                    sessionPresentation.SessionID = SessionController.SessionId;
                    sessionPresentation.Type = PresentationSpecialType.SessionOther;
                    sessionPresentation.Imported = false;
                    presentations.Add(sessionPresentation);

                    presentations.CopyPresentationItems(presentationId, sessionPresentation.ID);
                }
                AppManager.UI.StatusPopup.ShowCreated("Presentation added");
                AppManager.Events.FireSessionsChanged();
                return true;
            }
            catch (Exception exception)
            {
                TrackingManager.TrackException(exception, "Couldn't add presentation to session");
                AppManager.UI.StatusPopup.ShowFailed("Failed to add presentation");
            }
            return false;
        }

        public static void DeleteSession(int sessionId)
        {
            // The session is ended first when it is the active one, so the controller does not
            // keep pointing at a deleted id.
            if (SessionController.IsActive && sessionId == SessionController.SessionId)
            {
                EndSession();
            }

            using (var presentations = new Stores.Presentations())
            {
                var introPresentations = presentations.GetBySession(sessionId, PresentationSpecialType.SessionIntro);
                foreach (var presentation in introPresentations)
                {
                    // Items are deleted before their presentation, so none are left referring to a
                    // removed presentation ID.
                    using (var items = new PresentationItems())
                    {
                        items.DeleteAllForPresentation(presentation.ID);
                    }

                    presentations.Delete(presentation);
                }
            }

            using (var presentations2 = new Stores.Presentations())
            {
                var favoritePresentations = presentations2.GetBySession(sessionId, PresentationSpecialType.SessionFavorites);
                foreach (var presentation in favoritePresentations)
                {
                    using (var items = new PresentationItems())
                    {
                        items.DeleteAllForPresentation(presentation.ID);
                    }

                    presentations2.Delete(presentation);
                }
            }

            // The session record goes last, after its intro and favourites presentations, and
            // SessionsChanged then fires once.
            using (var sessions = new Stores.Sessions())
            {
                var session = sessions.GetById(sessionId);
                sessions.Delete(session);
            }

            AppManager.Events.FireSessionsChanged();
        }
    }

}
