using System;
using System.Linq;
using Android.App;
using Cymetra.UI;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Presentations;
using Cyvetix.Folio.Stores;
using folio_android.Modules;

namespace folio_android.Controllers
{
	/// <summary>
	/// The presentation screen: the presentation's slides in the slides module's view, whose
	/// command bar holds the presentation's commands (PresentationCommands), and its custom slides.
	/// </summary>
	public class AndroidPresentationController : IPresentationController, ICustomSlideContainer
	{
		private readonly PresentationModule _module;

		public AndroidPresentationController (Presentation presentation)
		{
			Presentation = presentation;
			_module = new PresentationModule (presentation, "slides");
		}

		public Presentation Presentation { get; private set; }

		public bool IsClippingAvailable {
			get { return true; }
		}

		/// <summary>
		/// The view on screen that this presentation hosts, or null once it has closed.
		/// </summary>
		public ModuleViewController CurrentModuleViewController {
			get { return MyApp.Activities.OfType<ModuleViewController> ().LastOrDefault (v => v.ParentViewController == this); }
		}

		public void Show ()
		{
			ModuleViewController.CreateFromPresentation (MyApp.CurrentActivity, this, _module).PushActivity ();
		}

		public void PinPresentation (bool b)
		{
			Presentation.Pinned = b;
			using (var presentations = new Presentations ())
				presentations.Update (Presentation);
			AppManager.Events.FirePresentationsChanged ();
			Refresh ();
		}

		public void InsertPresentationSlide ()
		{
			CustomSlideEditor.Show (CustomSlideState.NewState (), true, this);
		}

		public void EditPresentationSlide ()
		{
			var slide = (CustomSlide) _module.GetCurrentTypedItem<PresentationModuleItem> ().OriginalItem;
			CustomSlideEditor.Show (CustomSlideState.FromId (slide.Id), false, this);
		}

		/// <summary>
		/// A dialog of the slides: a tap on one offers to move it up or down or to delete it.
		/// </summary>
		public void EditPresentationItems ()
		{
			var context = MyApp.CurrentActivity;
			var titles = _module.Items.Select (SlidesModuleView.Title).ToArray ();
			new AlertDialog.Builder (context)
				.SetTitle (Resource.String.presentation_items)
				.SetItems (titles, (sender, e) => EditItem (e.Which, titles [e.Which]))
				.SetNegativeButton (context.Resources.GetString (Resource.String.presentation_items_done), (sender, e) => { })
				.Show ();
		}

		private void EditItem (int index, string title)
		{
			var context = MyApp.CurrentActivity;
			string[] actions = { context.Resources.GetString (Resource.String.presentation_item_up), context.Resources.GetString (Resource.String.presentation_item_down), context.Resources.GetString (Resource.String.presentation_item_delete) };
			new AlertDialog.Builder (context).SetTitle (title).SetItems (actions, (sender, e) => {
				if (e.Which == 2)
					_module.RemoveItem (index);
				else
					_module.ReorderItem (index, Math.Min (e.Which == 0 ? index - 1 : index + 1, _module.Items.Count - 1));
				Refresh ();
				EditPresentationItems ();
			}).Show ();
		}

		public void EditPresentation ()
		{
			AppManager.Presentations.EditPresentation (Presentation, saved => {
				_module.Title = Presentation.Title;
				Refresh ();
			});
		}

		public void CopyPresentation ()
		{
			AppManager.Presentations.CopyPresentation (Presentation, null);
		}

		public void DeletePresentation ()
		{
			AppManager.Presentations.DeletePresentation (Presentation, deleted => {
				if (deleted)
					CurrentModuleViewController.Finish ();
			});
		}

		public void SharePresentation ()
		{
			AppManager.Presentations.SharePresentation (Presentation, null);
		}

		public void SendPresentation ()
		{
			AppManager.Presentations.SendPresentation (Presentation, null);
		}

		public void InsertItem (CustomSlide slide)
		{
			_module.InsertItem (slide.AsPresentationItem ());
			Refresh ();
		}

		/// <summary>
		/// The slide's item takes its new title.
		/// </summary>
		public void UpdateItem (CustomSlide slide)
		{
			using (var items = new PresentationItems ()) {
				var item = items.GetByPresentationId (Presentation.ID).First (i => i.ModuleId == slide.ModuleId && i.ModuleItemId == slide.Id);
				item.Description = slide.Description;
				items.Update (item);
			}
			_module.ReloadItems ();
			Refresh ();
		}

		/// <summary>
		/// The view shows the items afresh, and the commands too when it is on screen (else it
		/// makes them as it comes back).
		/// </summary>
		private void Refresh ()
		{
			var view = CurrentModuleViewController;
			if (view == null)
				return;
			view.ReloadItems ();
			if (view != MyApp.CurrentActivity)
				return;
			view.Commands.Clear ();
			view.Commands.Update ();
		}
	}
}
