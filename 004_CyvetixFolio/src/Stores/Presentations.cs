/*
 * Store of Presentation records backed by a FolioSource, with filtered queries over
 * GetAllComposable() and a routine that copies items between presentations. Most queries hide
 * presentations tied to a session, meaning SessionID is set and nonzero; GetById and GetBySession
 * do not. CopyPresentationItems loads the source items through a PresentationItems store and
 * points the matching ones at the destination. It duplicates custom slide files into fresh state,
 * then adds each item back. Every store change also raises the app-wide presentations-changed
 * event.
 */
using Cyvetix.Folio.Models;
using Cymetra;
using Cymetra.SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyvetix.Folio.Stores {
    public class Presentations : Store<Presentation> {

        public Presentations() : base(new FolioSource()) {
        }

        /// <summary>
        /// A SessionID of null and a SessionID of 0 both count as not attached to a session.
        /// </summary>
        public override List<Presentation> GetAll() {
            return GetAllComposable().Where(p => p.SessionID == null || p.SessionID == 0).ToList();
        }

        /// <summary>
        /// Searches every presentation, whether or not it belongs to a session, and returns null
        /// when no ID matches.
        /// </summary>
        public Presentation GetById(int id) {
            return GetAllComposable().Where(p => p.ID == id).FirstOrDefault();
        }

        public List<Presentation> GetByUsername(string username) {
            return GetAllComposable().Where(p => p.Username == username && (p.SessionID == null || p.SessionID == 0)).ToList();
        }

        public List<Presentation> GetByPinned(bool pinned) {
            return GetAllComposable().Where(p => p.Pinned == pinned && (p.SessionID == null || p.SessionID == 0)).ToList();
        }

        public List<Presentation> GetByImported(bool imported) {
            return GetAllComposable().Where(p => p.Imported == imported && (p.SessionID == null || p.SessionID == 0)).ToList();
        }

        /// <summary>
        /// Unlike the other filters, this one returns only presentations bound to the given
        /// session. With the default None it returns every type, so None cannot be used to pick out
        /// only untyped presentations.
        /// </summary>
        public List<Presentation> GetBySession(int sessionId, PresentationSpecialType type = PresentationSpecialType.None) {
            if (type == PresentationSpecialType.None) {
                return GetAllComposable().Where(p => p.SessionID == sessionId).ToList();
            }
            else {
                return GetAllComposable().Where(p => p.SessionID == sessionId && p.Type == type).ToList();
            }
        }
        /// <summary>
        /// An empty type copies every item and keeps its order.
        /// </summary>
        public bool CopyPresentationItems(int srcPresentationId, int destPresentationId) {
            return CopyPresentationItems(srcPresentationId, destPresentationId, "");
        }

        public bool CopyPresentationItems(int srcPresentationId, int destPresentationId, string type) {
            return CopyPresentationItems(srcPresentationId, destPresentationId, type, false);
        }

        /// <summary>
        /// Returns true once all matching items are added and false if any step throws. Nothing
        /// here removes the items that were added before the failure.
        /// </summary>
        public bool CopyPresentationItems(int srcPresentationId, int destPresentationId, string type, bool resetOrders) {
            using (var presentationItems = new PresentationItems()) {
                try {
                    List<PresentationItem> items = presentationItems.GetByPresentationId(srcPresentationId);
                    foreach (PresentationItem item in items) {
                        // The && binds tighter than ||, so with type "slides" an item whose
                        // ModuleType is "slides" matches even when IsSlide is false.
                        if (type == "" || (type == "slides" && item.IsSlide || item.ModuleType == type)) {
                            // The loaded source item is changed in place and then added as the
                            // destination's item.
                            item.PresentationID = destPresentationId;

                            // copy custom slides to new custom slides
                            if (item.ModuleId == "custom") {
                                // Each custom slide gets a new state folder of its own. A missing
                                // spec file or generated image makes File.Copy throw, and the
                                // whole copy then returns false.
                                var srcState = CustomSlideState.FromId(item.ModuleItemId);
                                var destState = CustomSlideState.NewState();
                                System.IO.Directory.CreateDirectory(destState.FolderPath);
                                System.IO.File.Copy(srcState.SpecPath, destState.SpecPath);
                                System.IO.File.Copy(srcState.GeneratedImagePath, destState.GeneratedImagePath);
                                // The background image is optional, so it is copied only when it
                                // exists.
                                if (System.IO.File.Exists(srcState.BackgroundImagePath)) {
                                    System.IO.File.Copy(srcState.BackgroundImagePath, destState.BackgroundImagePath);
                                }

                                // The item now refers to the copied files and the new state id
                                // instead of the source's.
                                item.PackageId = destState.GeneratedImagePath;
                                item.ModuleItemId = destState.Id;
                            }

                            if (resetOrders) {
                                item.Order = -1;
                            }
                            presentationItems.AddWithoutNotification(item);
                        }
                    }

                    return true;
                }
                catch (Exception ex) {
                    TrackingManager.TrackException(ex, "Couldn't copy presentation items");
                    return false;
                }
            }
        }

        /// <summary>
        /// Base change handling runs first, then listeners get the app-wide presentations-changed
        /// event.
        /// </summary>
        protected override void OnStoreChanged() {
            base.OnStoreChanged();
            AppManager.Events.FirePresentationsChanged();
        }

    }
}
