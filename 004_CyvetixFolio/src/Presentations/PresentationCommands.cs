/*
 * Builds the toolbar buttons for a presentation view and keeps the Edit Slide button's enabled
 * state current. GetCommands and UpdateCommands derive the same facts from the controller's
 * current module view: how many items it holds and whether the selected item is an editable custom
 * slide. GetCommands creates the buttons once and tags Edit Slide with 100. UpdateCommands later
 * finds that button by the tag and changes only its IsEnabled flag, so it depends on the array
 * GetCommands produced.
 */
using System;
using System.Collections.Generic;

using Cymetra.UI;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cymetra.And.Controls;

namespace Cyvetix.Folio.Presentations
{
    public static class PresentationCommands
    {
        /// <summary>
        /// Buttons come back in a fixed order: the optional clip button, Insert and Edit Slide for
        /// slides modules, a spacer, Share, Send, then Pin; imported presentations get no Insert,
        /// Edit or Share buttons.
        /// </summary>
        public static List<ToolbarButton> GetCommands (IPresentationController controller)
        {
            var ret = new List<ToolbarButton>();

            // PIN
            var pin = new CommandBarButton(IconType.Pin, controller.Presentation.Pinned ? "Un-Pin" : "Pin", (s, e) => controller.PinPresentation(!controller.Presentation.Pinned));

            // EDIT SLIDE
            var isSlideEditable = false;
            ModuleContext moduleView = null;
            var presItemCount = 0;

            // With no module view controller, or one without a module, the count stays 0, which
            // turns off the editing and clipping checks below.
            if (controller.CurrentModuleViewController != null)
            {
                moduleView = controller.CurrentModuleViewController.Context;
                if (moduleView != null && moduleView.Module != null)
                {
                    presItemCount = moduleView.Module.Items.Count;
                }
            }

            // A positive count means moduleView and its Module are set, and the index check keeps
            // the lookup inside Items; for example, index 3 with 3 items is rejected.
            if (!controller.Presentation.Imported && presItemCount > 0 && moduleView.Module.CurrentIndex >= 0 && moduleView.Module.CurrentIndex < presItemCount)
            {
                var presItem = moduleView.Module.Items[moduleView.Module.CurrentIndex] as PresentationModuleItem;
                // Comparing with GetType accepts only exactly CustomSlide, not subclasses, and the
                // slide must also have CanEdit set.
                isSlideEditable = presItem != null && presItem.OriginalItem.GetType() == typeof(CustomSlide) && ((CustomSlide)presItem.OriginalItem).CanEdit;
            }

            // CLIP SLIDE(S)
            if (controller.IsClippingAvailable && presItemCount > 0 && moduleView.IsClippingAvailable)
            {
                var pinItemContext = new PinItemContext();
                pinItemContext.AddType(PinItemType.OneToSlides, "Current slide");

                // The "All slides" choice is offered only when the module has more than one item.
                if (presItemCount > 1)
                {
                    pinItemContext.AddType(PinItemType.AllToSlides, "All slides");
                }

                // The resolver runs later, when a pin type is chosen, and reads the module's
                // current item at that moment rather than when the toolbar was built.
                pinItemContext.Resolver = (type, pinItems) =>
                {
                    if (type == PinItemType.OneToSlides)
                    {
                        var pSlide = moduleView.Module.GetCurrentTypedItem<PresentationModuleItem>();
                        pinItems.Add(new PinItem(pSlide, pSlide.Position));
                    }
                    else if (type == PinItemType.AllToSlides)
                    {
                        foreach (var pSlide in moduleView.Module.GetTypedItems<PresentationModuleItem>())
                        {
                            pinItems.Add(new PinItem(pSlide, pSlide.Position));
                        }
                    }
                };

                ret.Add(AppManager.Presentations.CreateClipButton (pinItemContext));
            }

            if (!controller.Presentation.Imported && moduleView != null && moduleView.Module.Type == "slides")
            {
                ret.Add(new CommandBarButton(IconType.InsertSlide, "Insert Slide", (s, e) => controller.InsertPresentationSlide()));
            }
            if (!controller.Presentation.Imported && moduleView != null && moduleView.Module.Type == "slides")
            {
                // Tag 100 is how UpdateCommands finds this button again.
                ret.Add(new CommandBarButton(IconType.EditSlide, "Edit Slide", (s, e) => controller.EditPresentationSlide()) { IsEnabled = isSlideEditable, Tag = 100});
            }

            ret.Add(new CommandBarSpace());

            if (!controller.Presentation.Imported)
            {
                ret.Add(new CommandBarButton(IconType.Share, "Share", (s, e) => controller.SharePresentation()));
            }
            ret.Add(new CommandBarButton(IconType.Share2, "Send", (s, e) => controller.SendPresentation()));
            // The pin button, built at the top, is added last; its label reflects Pinned when
            // built, while a click reads Pinned afresh and requests the opposite.
            ret.Add(pin);

            return ret;
        }

        /// <summary>
        /// Recomputes editability the same way as GetCommands and applies it to the tagged Edit
        /// Slide button; for imported presentations nothing changes.
        /// </summary>
        public static void UpdateCommands (IPresentationController controller, ToolbarButton[] items)
        {
            var isSlideEditable = false;
            ModuleContext moduleView = null;
            var presItemCount = 0;

            if (controller.CurrentModuleViewController != null)
            {
                moduleView = controller.CurrentModuleViewController.Context;
                if (moduleView != null && moduleView.Module != null)
                {
                    presItemCount = moduleView.Module.Items.Count;
                }
            }

            if (!controller.Presentation.Imported && presItemCount > 0 && moduleView.Module.CurrentIndex >= 0 && moduleView.Module.CurrentIndex < presItemCount)
            {
                var presItem = moduleView.Module.Items[moduleView.Module.CurrentIndex] as PresentationModuleItem;
                isSlideEditable = presItem != null && presItem.OriginalItem.GetType() == typeof(CustomSlide) && ((CustomSlide)presItem.OriginalItem).CanEdit;
            }

            if (!controller.Presentation.Imported)
            {
                var found = System.Linq.Enumerable.FirstOrDefault<ToolbarButton>(System.Linq.Enumerable.Where<ToolbarButton>(items, b => (int)b.Tag == 100));
                if (found != null)
                {
                    found.IsEnabled = isSlideEditable;
                }
            }
        }
    }
}
