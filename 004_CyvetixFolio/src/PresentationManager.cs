/*
 * Creates, edits, copies, deletes, sends and shares presentations, and clips module items into
 * them. Clipping starts from a toolbar button: the user picks a pin type and then a presentation.
 * The context's Resolver then fills the items on a worker thread, each item becomes a
 * PresentationItem row, and a summary popup follows in the completion delegate. Deletions ask for
 * confirmation, remove a presentation's items before the presentation itself, and report on the
 * main thread. Sharing builds a package from the presentation and the current user's details and
 * publishes it to the configured share server.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Cymetra;
using Cymetra.And;
using Cymetra.And.Controls;
using Cymetra.Network;
using Cymetra.Interfaces;
using Cymetra.UI;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Controllers;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using Cyvetix.Folio.Stores;

namespace Cyvetix.Folio
{
	public class PresentationManager
	{
		/// <summary>
		/// Adds one item to a presentation and returns false when the module system cannot resolve
		/// the new entry; the entry is still stored in that case. An unknown presentation id throws
		/// before anything is stored. With notify false the row is added without notification,
		/// which lets bulk clipping fire a single change event at the end.
		/// </summary>
		public bool ClipItemToPresentation(ModuleItem item, bool asSlide, bool notify, int presentationId, string position = "")
		{
			var res = true;
			
			// Slide preparation happens first, so ProcessItemForClipping receives the prepared
			// item. The item it returns replaces the original for every field copied below.
			if (asSlide) item.PrepareAsSlide(position);
			item = CustomSlide.ProcessItemForClipping(item);
			
			using (var ps = new Stores.Presentations())
			{
				var preso = ps.GetById(presentationId);
				if (preso == null) throw new Exception("Presentation id is invalid");
				
				var pi = new PresentationItem();
				pi.IsSlide = asSlide;
				pi.PresentationID = preso.ID;
				pi.ModuleType = item.ModuleType;
				pi.ModuleId = item.ModuleId;
				pi.PackageId = item.PackageId;
				pi.ModuleItemId = item.Id;
				pi.ModuleItemPosition = position;
				pi.ModuleItemKey = item.Key;
				if (!string.IsNullOrWhiteSpace(position)) pi.Description = item.Description;

                if (AppManager.Modules.ResolvePresentationItem(pi, false) == null)
                {
                    res = false;
				}
				
    			using (var pis = new PresentationItems())
				{
					if (notify) pis.Add(pi);
					else pis.AddWithoutNotification(pi);
				}
			}
			
			return res;
		}
		
		/// <summary>
		/// Clips every item the Resolver returns for the chosen selection into one presentation.
		/// AllToSlides and OneToSlides store slides; the other selections store plain items. The
		/// progress popup is shown only for the two All selections. The counters are floats so that
		/// current/total gives a fraction: with 4 items, progress moves 0.25, 0.5, 0.75, 1.0.
		/// </summary>
		protected void HandlePinningTypes(PinItemContext context, int presentationId, PinItemType selection)
		{
			// Without a context or a resolver there is nothing to clip, so the method returns
			// before any popup or worker starts.
			if (context == null) return;
			if (context.Resolver == null) return;
			
			Presentation preso = null;
			// The presentation is read once, up front, and is used only for its title in the final
			// messages.
			using (var ps = new Stores.Presentations())
			{
				preso = ps.GetById(presentationId);
			}
				
			var asSlide = (selection == PinItemType.AllToSlides || selection == PinItemType.OneToSlides);
			float total = 0, current = 0, pinned = 0;
			var box = AppManager.UI.GetNewProgressPopup();
			box.TitleText = "Clip To Presentation";
			box.DetailText = "";
			box.Mode = PopupProgressMode.Indefinite;
            if (selection == PinItemType.AllToGallery || selection == PinItemType.AllToSlides) box.Show(true);
			
			// The first delegate resolves and clips; the second builds the summary from the total
			// and pinned counts the first one left in the shared locals.
			Threading.InvokeOnWorkerThread(() => 
			{
				var items = new List<PinItem>();
				context.Resolver(selection, items);
				
				total = items.Count;
				current = 1;
				
				foreach (var item in items)
				{
					box.DetailText = string.Format("Clipping item {0}", current);
					box.Progress = current / total;
					if (ClipItemToPresentation(item.Item, asSlide, false, presentationId, item.ItemPosition)) pinned++;
					++current;
				}
			}, 
			() => 
			{
				var itemType = "Item";
				var itemTypePlural = "items";
				if (asSlide) 
				{
				    itemType = "Slide";
				    itemTypePlural = "slides";
				}

				// Worked example: 3 slides with 2 resolved gives "3 slides were clipped, but 1 may
				// not be available". A single unresolved item gets the singular message instead.
				if (pinned != total)
				{
				    if (total == 1)
				        AppManager.UI.StatusPopup.ShowFailed(string.Format("{0} was clipped, but may not be available.\nBe sure all packages are up to date.", itemType));
				    else
				        AppManager.UI.StatusPopup.ShowFailed(string.Format("{0} {1} were clipped, but {2} may not be available.\nBe sure all packages are up to date.", total, itemTypePlural, total - pinned, preso.Title));
				}
				else
				{
				    if (total == 1)
				        AppManager.UI.StatusPopup.ShowAction(string.Format("{0} has been clipped to '{1}'", itemType, preso.Title));
				    else
				        AppManager.UI.StatusPopup.ShowAction(string.Format("{0} {1} have been clipped to '{2}'", total, itemTypePlural, preso.Title));
				}
				
				// One change event covers the whole batch, because each item was added without
				// notification. The popup is hidden after it fires.
				AppManager.Events.FirePresentationsChanged();
				box.Hide(true);
			});
		}
		
		/// <summary>
		/// A Clip button: a tap offers the context's choices (none asked when there is only one),
		/// then a presentation to clip the chosen items to.
		/// </summary>
		public ToolbarButton CreateClipButton(PinItemContext context)
		{
			CommandBarButton button = null;
			button = new CommandBarButton(IconType.PaperClip, "Clip", (s, e) =>
			{
				// The choices are the PinItemType values the context registered, in enum
				// declaration order.
				var types = Enum.GetValues(typeof(PinItemType)).Cast<PinItemType>().Where(t => context.HasType(t)).ToList();
				// Every choice goes through the presentation picker, and clipping starts only when
				// the picker reports true.
				Action<PinItemType> clip = type => PickPresentation((picked, id) =>
				{
					if (picked) HandlePinningTypes(context, id, type);
				});
				
				if (types.Count == 1)
				{
					clip(types[0]);
					return;
				}
				
				var menu = Factory.CreatePopupMenu();
				// Each menu entry shows the context's lowercased label and carries the enum name
				// as its key. The key is parsed back to the enum when an entry is picked, and a
				// null item does nothing.
				menu.SetItems(types.Select(t => new MenuItem(context.GetType(t), t.ToString())).ToList());
				menu.Show(button, PopoverArrowDirection.Any, item =>
				{
					if (item != null) clip((PinItemType)Enum.Parse(typeof(PinItemType), item.Key));
				});
			});
			return button;
		}
		
		/// <summary>
		/// Opens a store only for this lookup and returns whatever GetById yields for the id.
		/// </summary>
		public static Presentation GetPresentation(int presentationId)
		{
		    using (var ps = new Stores.Presentations())
		    {
		        return ps.GetById(presentationId);
		    }
		}

        /// <summary>
        /// Navigates by URL, appending the presentation's ID to the presentation route.
        /// </summary>
        public void PushPresentation(Presentation presentation)
        {
            AppManager.UI.Navigate("folio://presentations/presentation/" + presentation.ID);
        }

        /// <summary>
        /// Opens the edit controller on a new presentation. A status popup appears only when it
        /// reports creation. The callback, which may be null, gets the created flag and newPres.ID
        /// as read when the editor reports back.
        /// </summary>
        public void AddNewPresentation(Action<bool, int> callback)
        {
            var newPres = new Presentation();
            var ctrl = AppManager.UI.GetUIController<PresentationEditController>(UIControllerType.PresentationEditController);
            ctrl.Invoke(newPres, true, 
            (created) =>
            {
                if (created)
                    AppManager.UI.StatusPopup.ShowCreated(string.Format("Presentation '{0}' created", newPres.Title));
                    
                if (callback != null)
                    callback(created, newPres.ID);
            });
        }

        /// <summary>
        /// Forwards the picker's flag and id unchanged; the callback may be null.
        /// </summary>
        public void PickPresentation(Action<bool, int> callback)
        {
            var ctrl = AppManager.UI.GetUIController<PresentationPickController>(UIControllerType.PresentationPickController);
            ctrl.Invoke((created, id) =>
                            {
                                if (callback != null) callback(created, id);
                            });
        }

        public void DeletePresentation(Presentation presentation)
        {
			DeletePresentation(presentation, null);
        }

        /// <summary>
        /// After confirmation, deletes behind an indefinite progress popup: first all of the
        /// presentation's items, then the presentation itself, each with its own store. The title
        /// is captured before deletion for the status message. The message and a true callback go
        /// through the main thread; cancelling calls back with false.
        /// </summary>
        public void DeletePresentation(Presentation presentation, Action<bool> callback)
        {
            MessageBox.Confirm("Delete Presentation",
                                "Are you sure you want to delete this presentation?",
                                ok =>
                                {
                                    if (ok)
                                    {
                                        var box = AppManager.UI.GetNewProgressPopup();
                                        box.Mode = Cymetra.PopupProgressMode.Indefinite;
                                        box.TitleText = "Deleting '" + presentation.Title + "'";
                                        box.DetailText = "";
                                        box.ShowWhileExecuting(() =>
                                                                   {
                                                                       var title = presentation.Title;
                                                                       using (var s = new PresentationItems())
                                                                           s.DeleteAllForPresentation(
                                                                               presentation.ID);
                                                                       using (var s = new Stores.Presentations())
                                                                           s.Delete(presentation);

                                                                       Threading.InvokeOnMainThread(() =>
                                                                                                        {
                                                                                                            AppManager.UI.StatusPopup.ShowAction(string.Format("Presentation '{0}' deleted", title));
                                                                                                            if (callback != null) callback(true);
                                                                                                        });
                                                                   }, true);
                                    }
                                    else
                                    {
										if (callback != null) callback(false);
                                    }
                                });
        }

        public void DeletePresentations(IEnumerable<Presentation> presentations)
        {
			DeletePresentations(presentations, null);
        }
		
		/// <summary>
		/// A null or empty sequence reports false at once, and exactly one presentation goes
		/// through the single-delete dialog. For more, the sequence is copied into a list first, so
		/// it is enumerated once and the count in the titles and message matches what is deleted.
		/// Each presentation loses its items before the presentation row is deleted.
		/// </summary>
		public void DeletePresentations(IEnumerable<Presentation> presentations, Action<bool> callback)
		{
            if (presentations == null || presentations.Count() == 0) 
			{
				if (callback != null) callback(false);
				return;
			}
            if (presentations.Count() == 1) 
			{
				DeletePresentation(presentations.FirstOrDefault(), callback);
				return;
			}

            var presList = new List<Presentation>();
            presList.AddRange(presentations);

            MessageBox.Confirm("Delete " + presList.Count() + " Presentations",
                                "Are you sure you want to delete these presentation?",
                                ok =>
                                {
                                    if (ok)
                                    {
                                        var box = AppManager.UI.GetNewProgressPopup();
                                        box.Mode = Cymetra.PopupProgressMode.Indefinite;
                                        box.TitleText = "Deleting " + presList.Count() + " presentations";
                                        box.DetailText = "";
                                        box.ShowWhileExecuting(() =>
                                                                   {
                                                                       foreach (var pres in presList)
                                                                       {
                                                                           using (var s = new PresentationItems())
                                                                               s.DeleteAllForPresentation(pres.ID);
                                                                           using (var s = new Stores.Presentations())
                                                                               s.Delete(pres);
                                                                       }

                                                                       Threading.InvokeOnMainThread(() =>
                                                                                                        {
                                                                                                            AppManager.UI.StatusPopup.ShowAction(string.Format("{0} presentations deleted", presList.Count()));
                                                                                                            if (callback != null) callback(true);
                                                                                                        });
                                                                   }, true);
                                    }
                                    else
                                    {
										if (callback != null) callback(false);
                                    }
                                });
		}

        /// <summary>
        /// Duplicates a presentation: description, icon and category are copied, the owner becomes
        /// the current user, and the title comes from the editor. Items are copied only after the
        /// editor reports creation. If that copy fails, created is reported as false with an alert,
        /// though newPres.ID is still passed to the callback.
        /// </summary>
        public void CopyPresentation(Presentation presentation, Action<bool, int> callback)
        {
            var newPres = new Presentation();
            newPres.Description = presentation.Description;
            newPres.Icon = presentation.Icon;
            newPres.Username = AppManager.Users.CurrentUser.UserName;
            newPres.Category = presentation.Category;
            var ctrl = AppManager.UI.GetUIController<PresentationEditController>(UIControllerType.PresentationEditController);
            ctrl.Invoke(newPres, true, 
            (created) =>
            {
                if (created)
                {
                    using (var s = new Stores.Presentations())
                    {
                        if (s.CopyPresentationItems(presentation.ID, newPres.ID))
                        {
                            AppManager.Events.FirePresentationsChanged();
                            AppManager.UI.StatusPopup.ShowCreated(string.Format("Presentation '{0}' created", newPres.Title));
                        }
                        else
                        {
                            created = false;
                            MessageBox.Alert("Duplicate Failed", "The presentation could not be duplicated");
                        }
                    }
                }
                if (callback != null)
                    callback(created, newPres.ID);
            });
        }

        /// <summary>
        /// Passes the existing presentation to the editor and hands the callback straight to it.
        /// </summary>
        public void EditPresentation(Presentation pres, Action<bool> callback)
        {
            var ctrl = AppManager.UI.GetUIController<PresentationEditController>(UIControllerType.PresentationEditController);
            ctrl.Invoke(pres, false, callback);
        }

        /// <summary>
        /// Requires the send server to be reachable and at least one slide, so a presentation with
        /// only non-slide items is refused. Either failure returns without calling the callback;
        /// otherwise the send controller receives it.
        /// </summary>
        public void SendPresentation(Presentation pres, Action<bool> callback)
        {
            if (!Availability.IsServerAvailable(AppManager.Content.Shell.PresentationSettings.SendPackageServerURL, false, "send presentations"))
            {
                return;
            }

            using (var s = new PresentationItems())
            {
                var total = s.GetByPresentationId(pres.ID).Where(pi => pi.IsSlide).Count();
                if (total == 0)
                {
                    MessageBox.Alert("No Slides", "You may not send a presentation that has no slides. Please add a slide and try sending again.");
                    return;
                }
            }
            
            var ctrl = AppManager.UI.GetUIController<PresentationSendController>(UIControllerType.PresentationSendController);
            ctrl.Invoke(pres, callback);
        }

        /// <summary>
        /// Requires the share server and at least one item of any kind; failed checks return
        /// without calling the callback. After confirmation the package is built and published
        /// behind a progress popup. Any exception becomes the failure message, and the outcome is
        /// shown and passed to the callback on the main thread.
        /// </summary>
        public void SharePresentation(Presentation pres, Action<bool> callback)
        {
            if (!Availability.IsServerAvailable(AppManager.Content.Shell.PresentationSettings.SharePackageServerURL, false, "share presentations"))
            {
                return;
            }

			using (var s = new PresentationItems())
            {
                var total = s.GetByPresentationId(pres.ID).Count();
                if (total == 0)
                {
                    MessageBox.Alert("No Items", "You may not share an empty presentation. Please add something and try sharing again.");
                    return;
                }
			}
            
            MessageBox.Confirm("Share Presentation", "This will share this presentation with other users. Do you want to continue?", yes =>
            {
                if (yes)
                {
                    var s = AppManager.UI.GetNewProgressPopup();
                    s.Mode = PopupProgressMode.Indefinite;
                    s.TitleText = "Sharing '" + pres.Title + "'";
                    s.DetailText = "Preparing...";
                    s.ShowWhileExecuting(() =>
                    {
                        var result = false;
                        var message = "";
                        try
                        {
                            var user = AppManager.Users.CurrentUser;
                            // An empty owner is filled with the current user first, because the
                            // package id is built from the owner and the title, each passed
                            // through StripNonAlphaNumericAndSpaces and joined by an underscore.
                            if (string.IsNullOrEmpty(pres.Username))
                                pres.Username = user.UserName;
                        
                            string packageId = string.Format("{0}_{1}", Utility.StripNonAlphaNumericAndSpaces(pres.Username, "anonymous"), Utility.StripNonAlphaNumericAndSpaces(pres.Title, "empty"));
                            var p = new PresentationPackager(pres, packageId, false);
                            p.Info.Add("user", user.FullName);
                            p.Info.Add("username", user.UserName);
                            // Each additional user field is added under a key prefixed with
                            // "user-", beside the fixed user, category, title and description
                            // entries.
                            foreach (var field in user.GetAdditionalFields())
                                p.Info.Add("user-" + field, user.GetValue(field));
                            p.Info.Add("category", pres.Category);
                            p.Info.Add("title", pres.Title);
                            p.Info.Add("description", pres.Description);
                            // The same share URL is used to create the package and to publish it.
                            // Success is set only after Publish returns, so any exception before
                            // then leaves result false.
                            using (var pkg = p.CreatePackage(AppManager.Content.Shell.PresentationSettings.SharePackageServerURL))
                            {
								AppManager.UI.GetCurrentProgressPopup().DetailText = string.Format("Uploading version {0}...", pkg.Version.ToString());
                                pkg.Publish(AppManager.Content.Shell.PresentationSettings.SharePackageServerURL,
                                            AppManager.Content.Shell.PresentationSettings.SharePackageServerAPI);
                                message = string.Format("Presentation '{0}' was shared successfully", pres.Title);
                                result = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            message = "Sharing presentation failed: " + ex.Message;
                        }

                        Threading.InvokeOnMainThread(() =>
                        {
                            if (result)
                            {
                                AppManager.UI.StatusPopup.ShowSuccess(message);
                            }
                            else
                            {
                                AppManager.UI.StatusPopup.ShowFailed(message);
                            }

                            if (callback != null)
                                callback(result);
                        });
                    }, true);
                }
                else
                {
                    if (callback != null)
                        callback(false);
                }
            });
        }

        public const string SharePackageFolder = "packages-presentations";
	}
}
