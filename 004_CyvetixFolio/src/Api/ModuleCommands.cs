/*
 * Builds the command bar items for one module context and hands them to the UI. In presentation
 * mode, Update fills the list from the presentation commands. In normal mode it uses section and
 * module buttons split into left and right groups around a spacer, and ends with a filter button
 * when the module has filters. Update appends to whatever the list already holds, which callers
 * manage with Add and Clear, and then pushes a copy to the command bar.
 */
using System.Collections.Generic;
using Cyvetix.Folio.Controllers;
using Cyvetix.ContentParsers;
using Cyvetix.Folio.Presentations;
using System.Linq;
using Cymetra;
using Cymetra.UI;
using Cymetra.And.Controls;

namespace Cyvetix.Folio.Api
{
	public class ModuleCommands : Disposable
	{
		private ModuleContext _moduleContext;
		private List<ToolbarButton> _commandList;
		private CommandBarButton _btnTagFilter;
		private CommandBarSpace _space;
		
		
		//
		// Constructors
		//
		public ModuleCommands (ModuleContext context)
		{
			_moduleContext = context;
			_commandList = new List<ToolbarButton> ();
		}
		
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				_moduleContext = null;
			}
			
			base.Dispose (disposing);
		}
		
		
		
		//
		// Methods
		//
		public void Add (ToolbarButton item)
		{
			_commandList.Add (item);
		}
		
		public void Clear ()
		{
			_commandList.Clear ();
		}
		
		public void Update ()
		{
			UpdateCommandButtons ();
			// ToArray makes a separate array, so later edits to _commandList do not touch what is
			// passed here.
			AppManager.UI.CommandBar.SetItems (_commandList.ToArray (), false);
		}
		
		private void UpdateCommandButtons ()
		{
			// Presentation mode commands
			if (_moduleContext.IsInPresentation)
			{
				UpdateCommandsWithPresentationButtons ();
			}
			// Normal UI mode commands
			else
			{
				// In normal mode the order is section left buttons, module left buttons, spacer,
				// module right buttons, section right buttons, then the filter button last.
				UpdateCommandsWithLeftUserButtons ();
				AddSpacerIfNeeded ();
				UpdateCommandsWithRightUserButtons ();
				UpdateCommandsWithFilterButton ();
			}
		}
		
		private void UpdateCommandsWithPresentationButtons ()
		{
			// If in presentation mode, show the presentation-specific commands
			var commandList = PresentationCommands.GetCommands (_moduleContext.ViewController.ParentViewController);
			
			// Add the commands
			_commandList.AddRange (commandList);
		}
		
		private void UpdateCommandsWithLeftUserButtons ()
		{
			// If we are on a section page, add section page buttons first
			var controller = _moduleContext.ViewController.SectionViewController;
			if (controller != null)
			{
				// Only buttons not aligned right whose CanShow is true are used; CreateBarButton
				// may return null, and those are skipped.
				var currentCommands = 
					from b in controller.Section.Buttons
					where !b.AlignToRight && b.CanShow
					select b;
				
				foreach (var button in currentCommands)
				{
					var item = CommandsHelper.CreateBarButton (button);
					if (item != null)
					{
						_commandList.Add (item);
					}
				}
			}
			
			// User buttons on the left side
			var leftButtons = 
				from b in _moduleContext.Module.Buttons
				where !b.AlignToRight && b.CanShow
				select b;
			
			foreach (var button in leftButtons)
			{
				var item = CommandsHelper.CreateBarButton (button);
				if (item != null)
				{
					_commandList.Add (item);
				}
			}
		}
		
		private void UpdateCommandsWithRightUserButtons ()
		{
			// Right user-defined buttons
			var rightButtons =
				from b in _moduleContext.Module.Buttons
				where b.AlignToRight && b.CanShow
				select b;
			
			foreach (var button in rightButtons)
			{
				var item = CommandsHelper.CreateBarButton (button);
				if (item != null)
				{
					_commandList.Add (item);
				}
			}
			
			// Section-based buttons (if any)
			var controller = _moduleContext.ViewController.SectionViewController;
			if (controller != null)
			{
				var currentCommands = 
					from b in controller.Section.Buttons
					where b.AlignToRight && b.CanShow
					select b;
				
				foreach (var button in currentCommands)
				{
					var item = CommandsHelper.CreateBarButton (button);
					if (item != null)
					{
						_commandList.Add (item);
					}
				}
			}
		}
		
		private void UpdateCommandsWithFilterButton ()
		{
			// Next, we add the filter button
			if (_moduleContext.Module.Filters.Count > 0)
			{
				// The button is created once and reused, so the Remove below finds the same
				// instance from an earlier Update.
				if (_btnTagFilter == null)
				{
					_btnTagFilter = new CommandBarButton (IconType.Filters, "Filters", (param0, param1) => {
						var tagsController = AppManager.UI.GetUIController<TagsSelectorController> (UIControllerType.TagsSelectorController);
						// The tags selector is opened with this module's context and an empty
						// completion callback.
						tagsController.Invoke (_moduleContext, () => {
						});
					});
				}
				// Removing before adding keeps a single filter button at the end of the list, even
				// when Update runs again without Clear.
				_commandList.Remove (_btnTagFilter);
				_commandList.Add (_btnTagFilter);
			}
		}
		
		private void AddSpacerIfNeeded ()
		{
			// Create a separator for left/right commands
			if (_space == null)
			{
				_space = new CommandBarSpace ();
				_space.Tag = 999;
			}
			
			// Remove the space from the list
			_commandList.Remove (_commandList.Where (i => i.Tag == 999).FirstOrDefault ());
			
			// If the list already holds a CommandBarSpace with Width zero or less, no spacer is
			// added; otherwise _space is appended between the left and right groups.
			bool addSpace = true;
			foreach (var item in _commandList)
			{
				if (item.GetType () == typeof (CommandBarSpace))
				{
					var space = item as CommandBarSpace;
					if (space != null && space.Width <= 0)
					{
						addSpace = false;
						break;
					}
				}
			}
			
			if (addSpace)
			{
				_commandList.Add (_space);
			}
		}
	}
}
