/*
 * Base activity for a module's screen. A controller is built in code by CreateFromModule or
 * CreateFromPresentation, which records an intent carrying the module id and default menu title;
 * PushActivity starts it and parks the builder in a static slot so the instance Android creates
 * can take over its module, section and parent controller in OnCreate. Subclasses fill the four
 * abstract hooks, which the lifecycle drives: items load once on content change and reload on
 * ModuleItemsChanged, while the title and commands refresh on resume and commands clear on stop.
 */
using System;
using System.Linq;
using Android.Content;
using Cyvetix.Folio.Controllers;
using Cymetra;
using Cymetra.Viewer;
using Android.App;
using Android.OS;
using Android.Widget;
using Cymetra.UI;

namespace Cyvetix.Folio.Api
{
	public abstract class ModuleViewController : Activity
	{
		private String _defaultMenuTitle;
		private ModuleCommands _commands;
		private Boolean _itemsLoaded;
		private String _formattedSubTitle;
		private ISectionController _sectionViewController;
		private Module _module;
		/// <summary>
		/// Holds the instance that last started an activity until the created instance claims it in
		/// OnCreate; a second push before then overwrites it.
		/// </summary>
		private static ModuleViewController _launching;

		private Context _androidContext;
		private Intent _intent;

		public ModuleContext Context { get; private set; }
		/// <summary>
		/// Usable only between OnCreate and OnDestroy; Context is null outside that span.
		/// </summary>
		public Module Module => Context.Module;

		public ModuleCommands Commands
		{
			get
			{
				if (this._commands == null)
				{
					// Created on first use and disposed in OnDestroy.
					this._commands = new ModuleCommands(this.Context);
				}
				return this._commands;
			}
		}

		public abstract void OnLoadItems();
		public abstract void OnUnloadItems();
		public abstract void OnUpdateTitle();
		public abstract void OnPushItem(object navContext, int itemIndex, bool animate);

		/// <summary>
		/// Title verbatim, otherwise the lower-cased menu title, otherwise the lower-cased default
		/// menu title.
		/// </summary>
		public String ModuleTitle
		{
			get
			{
				if (!String.IsNullOrEmpty(Module.Title))
				{
					return Module.Title;
				}
				else if (!String.IsNullOrEmpty(Module.MenuTitle))
				{
					return Module.MenuTitle.ToLower();
				}

				return _defaultMenuTitle.ToLower();
			}
		}

		public String ModuleMenuTitle
		{
			get
			{
				if (!String.IsNullOrEmpty(Module.MenuTitle))
				{
					return Module.MenuTitle.ToLower();
				}

				return _defaultMenuTitle.ToLower();
			}
		}

		public ISectionController SectionViewController
		{
			get { return _sectionViewController; }
		}

		/// <summary>
		/// The presentation controller that hosts this view; null outside a presentation.
		/// </summary>
		public IPresentationController ParentViewController { get; set; }

		public void SetSubTitle(String subTitle)
		{
			if (Module.IsFiltered)
			{
				// For example "12 items" becomes "12 items (filtered)" while Module.IsFiltered is
				// true.
				subTitle += " (filtered)";
			}
			this._formattedSubTitle = subTitle;
		}

		public void ReloadItems()
		{
			this.OnUnloadItems();
			this.OnLoadItems();
			this.OnUpdateTitle();
		}

		public void PushItem(object navContext, int itemIndex, bool animate)
		{
			this.OnPushItem(navContext, itemIndex, animate);
			this.OnUpdateTitle();
		}

		public void PushActivity()
		{
			// Set before starting so OnCreate of the new instance can find this one.
			_launching = this;
			_androidContext.StartActivity(_intent);
		}

		public void PushActivityForResult(Activity activity, int iCode)
		{
			_launching = this;
			activity.StartActivityForResult(_intent, iCode);
		}

		public static ModuleViewController CreateFromModule(Context sectionViewController, Module module)
		{
			ModuleViewController viewController = null;

			// A type without a definition, or whose definition returns no controller, falls back
			// to GenericModuleViewController.
			ModuleDefinition definition = AppManager.Modules.Find(module.Type);
			if (definition != null)
			{
				viewController = definition.LoadViewController(module);
			}
			if (viewController == null)
			{
				viewController = new GenericModuleViewController(module);
			}

			// The launching context serves as section controller and as parent presentation
			// controller, each only if it implements that interface; otherwise the field is null.
			viewController._sectionViewController = sectionViewController as ISectionController;
			viewController.ParentViewController = sectionViewController as IPresentationController;
			viewController.SetLaunch(sectionViewController, module);

			return viewController;
		}

		/// <summary>
		/// The module type's view of a presentation's items, hosted by the presentation controller
		/// and started from context.
		/// </summary>
		public static ModuleViewController CreateFromPresentation(Context context, IPresentationController presentationController, PresentationModule module)
		{
			// The type's definition is used directly, with no generic fallback.
			ModuleViewController viewController = AppManager.Modules.Find(module.Type).LoadPresentationViewController(module);
			viewController.ParentViewController = presentationController;
			viewController.SetLaunch(context, module);

			return viewController;
		}

		private void SetLaunch(Context context, Module module)
		{
			_androidContext = context;

			// Android creates a fresh instance from this intent; OnCreate takes the rest from the
			// instance that pushed it.
			_intent = new Intent(context, GetType());
			_intent.PutExtra("module-id", module.Id);
			// A null default title here reaches OnCreate as "module".
			_intent.PutExtra("menu-title", _defaultMenuTitle);
		}

		public void SetBooleanExtra(String sID, Boolean bValue)
		{
			// Only valid after SetLaunch has created the intent.
			_intent.PutExtra(sID, bValue);
		}

		public ModuleViewController()
		{
		}

		public ModuleViewController(Module module)
		{
			_module = module;
		}

		public ModuleViewController(Module module, String menuTitle) : this(module)
		{
			_defaultMenuTitle = menuTitle;
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			String sMenuTitle = Intent.GetStringExtra("menu-title") ?? "module";
			String sModuleID = Intent.GetStringExtra("module-id") ?? "Data not available";
			// The pusher is claimed only when its stored intent is this activity's Intent;
			// otherwise the module is looked up in the shell by the id extra and no section or
			// parent controller is set.
			var launching = _launching != null && _launching._intent == Intent ? _launching : null;
			if (launching != null)
			{
				_launching = null;
				_sectionViewController = launching._sectionViewController;
				_androidContext = launching._androidContext;
				_intent = Intent;
				ParentViewController = launching.ParentViewController;
			}
			Module module = launching?._module ?? AppManager.Content.Shell.Modules.Where(m => m.Id == sModuleID).FirstOrDefault();

			Context = new ModuleContext(module, this);
			_itemsLoaded = false;
			// Set before ModuleMenuTitle is read so the title fallback has a value.
			_defaultMenuTitle = sMenuTitle;

			if (!String.IsNullOrEmpty(ModuleMenuTitle))
			{
				Title = ModuleMenuTitle;
			}

			// Unsubscribed in OnDestroy, since the static event manager would otherwise keep
			// calling this activity.
			AppManager.Events.ModuleItemsChanged += HandleModuleItemsChanged;
		}

		protected override void OnDestroy()
		{
			AppManager.Events.ModuleItemsChanged -= HandleModuleItemsChanged;

			if (this._commands != null)
			{
				this._commands.Dispose();
			}
			Context.Dispose();
			Context = null;
			base.OnDestroy();
		}

		void HandleModuleItemsChanged(object sender, EventArgs e)
		{
			// Only the activity that is App.Current reloads; others keep their items.
			if (this == App.Current)
			{
				this.OnUnloadItems();
				this._itemsLoaded = false;
				this.OnLoadItems();
				this._itemsLoaded = true;
			}
		}


		public override void OnContentChanged()
		{
			base.OnContentChanged();

			// Loads items only on the first content change; later reloads come from ReloadItems or
			// HandleModuleItemsChanged.
			if (!this._itemsLoaded)
			{
				this.OnLoadItems();
				this._itemsLoaded = true;
			}
		}

		protected override void OnResume()
		{
			base.OnResume();

			this.OnUpdateTitle();
			this.Commands.Update();
		}

		protected override void OnStop()
		{
			base.OnStop();

			// Commands are rebuilt by Update in OnResume.
			this.Commands.Clear();
		}
	}
}
