using System;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Repositories;

namespace folio_android.Modules
{
	/// <summary>
	/// The module types that content uses, each with its Android view and its item repository.
	/// </summary>
	public static class ModuleDefinitions
	{
		/// <summary>
		/// Adds every module type to AppManager.Modules; a type that is there already (the app
		/// started again in the same process) stays as it is.
		/// </summary>
		public static void RegisterAll ()
		{
			Register (new Definition ("board", Resource.String.module_board, Resource.String.module_boards, (m, t) => new BoardModuleView (m, t), () => new BoardRepository ()));
			Register (new Definition ("links", Resource.String.module_link, Resource.String.module_links, (m, t) => new LinksModuleView (m, t), () => new LinksRepository ()));
			Register (new Definition ("html", Resource.String.module_page, Resource.String.module_pages, (m, t) => new HtmlModuleView (m, t), () => new HtmlRepository ()));
			Register (new Definition ("gallery", Resource.String.module_image, Resource.String.module_images, (m, t) => new GalleryModuleView (m, t), () => new GalleryImageRepository ()));
			Register (new Definition ("documents", Resource.String.module_document, Resource.String.module_documents, (m, t) => new DocumentsModuleView (m, t), () => new DocumentRepository ()));
			Register (new Definition ("issues", Resource.String.module_issue, Resource.String.module_issues, (m, t) => new IssuesModuleView (m, t), () => new IssueRepository ()));
			Register (new Definition ("slides", Resource.String.module_slide, Resource.String.module_slides, (m, t) => new SlidesModuleView (m, t), () => new SlideRepository ()));
			Register (new Definition ("sections", Resource.String.module_section, Resource.String.module_sections, (m, t) => new SectionsModuleView (m, t), () => new SectionRepository ()));
			Register (new Definition ("presentations", Resource.String.module_presentation, Resource.String.module_presentations, (m, t) => new PresentationsModuleView (m, t), () => new PresentationsRepository ()));
			// A menu opens the order list (HomeActivity), which is not a module view.
			Register (new Definition ("va-menu", Resource.String.module_menu, Resource.String.module_menus, (m, t) => null, () => new MenuRepository ()));
		}

		private static void Register (ModuleDefinition definition)
		{
			if (AppManager.Modules.Find (definition.Type) == null)
				AppManager.Modules.Add (definition.Type, definition);
		}

		/// <summary>
		/// One module type: its view (given the module and the plural name as the default menu
		/// title), its repository and its names from the app's strings. Inside a presentation a
		/// module's items are clipped items, which the presentation's view shows for every type.
		/// </summary>
		private class Definition : ModuleDefinition
		{
			private readonly string _type;
			private readonly int _name;
			private readonly int _namePlural;
			private readonly Func<Module, string, ModuleViewController> _view;
			private readonly Func<ModuleItemRepository> _repository;

			public Definition (string type, int name, int namePlural, Func<Module, string, ModuleViewController> view, Func<ModuleItemRepository> repository)
			{
				_type = type;
				_name = name;
				_namePlural = namePlural;
				_view = view;
				_repository = repository;
			}

			public override ModuleViewController LoadViewController (Module module)
			{
				return _view (module, NamePlural);
			}

			public override ModuleViewController LoadPresentationViewController (PresentationModule module)
			{
				return new PresentationItemsView (module, NamePlural);
			}

			public override ModuleItemRepository LoadItemRepository ()
			{
				return _repository ();
			}

			public override string Type {
				get { return _type; }
			}

			public override string Name {
				get { return Cymetra.App.Current.Resources.GetString (_name); }
			}

			public override string NamePlural {
				get { return Cymetra.App.Current.Resources.GetString (_namePlural); }
			}
		}
	}
}
