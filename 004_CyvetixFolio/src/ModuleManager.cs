/*
 * Keeps a registry of module definitions keyed by type string and resolves presentation items to
 * module items. Lookups by type return null, or the generic names "Item" and "Items", when the
 * type is null or unregistered. ResolvePresentationItem tries custom slides first and then the
 * shell's modules. It can also build a placeholder, so callers still get an object carrying the
 * requested ids.
 */
using System.Collections.Generic;
using System.Linq;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Controllers;

namespace Cyvetix.Folio
{
    public class ModuleManager
    {
        Dictionary<string, ModuleDefinition> _definitions = new Dictionary<string, ModuleDefinition>();

        public void Init()
        {
            var c = AppManager.UI.GetUIController<AppController>(UIControllerType.AppController);
            // Loading is handed to the app controller; within this class, entries enter the
            // dictionary only through Add.
            c.OnLoadModuleDefinitions();
        }

        public void Add(string type, ModuleDefinition definition)
        {
            // Dictionary.Add throws ArgumentException for a type already registered, so each type
            // can be added once.
            _definitions.Add(type, definition);
        }

        public ModuleDefinition Find(string type)
        {
            if (type != null && _definitions.ContainsKey(type))
            {
                return _definitions[type];
            }
            return null;
        }

        public string FindName(string type)
        {
            if (type != null && _definitions.ContainsKey(type))
            {
                return _definitions[type].Name;
            }
            return "Item";
        }

        public string FindNamePlural(string type)
        {
            if (type != null && _definitions.ContainsKey(type))
            {
                return _definitions[type].NamePlural;
            }
            return "Items";
        }

        /// <summary>
        /// Resolve item referred by this presentation item.
        /// </summary>
        public ModuleItem ResolvePresentationItem(PresentationItem presentationItem, bool createIfNotFound = true)
        {
            var modules = AppManager.Content.Shell.Modules;
            ModuleItem item = null;
            // Custom slides get first chance, and a non-null result is returned without consulting
            // modules.
            item = CustomSlide.ResolvePresentationItem(presentationItem);
            if (item != null)
            {
                return item;
            }
            if (presentationItem.ModuleId != null && presentationItem.ModuleType != null)
            {
                var module = modules.Find(presentationItem.ModuleId);
                if (module != null)
                {
                    item = module.Items.Where((mi) => mi.ModuleType == presentationItem.ModuleType && mi.Id == presentationItem.ModuleItemId).FirstOrDefault();
                }
                // same module type and item id, but different package id...
                if (item == null || item.PackageId != presentationItem.PackageId) {
                    // Runs when the id lookup found nothing or found an item from another package,
                    // and narrows to a module matching both package and module id. If no such
                    // module exists, the earlier mismatched item is kept. If the module exists but
                    // lacks the item, item becomes null.
                    module = modules.Where((mm) => mm.PackageId == presentationItem.PackageId && mm.Id == presentationItem.ModuleId).FirstOrDefault();
                    if (module != null)
                    {
                        item = module.Items.Where((mi) => mi.ModuleType == presentationItem.ModuleType && mi.Id == presentationItem.ModuleItemId).FirstOrDefault();
                    }
                }
            }
            if (item == null)
            {
                // With createIfNotFound false, an unresolved item is returned as null.
                if (createIfNotFound)
                {
                    var definition = AppManager.Modules.Find(presentationItem.ModuleType);
                    if (definition != null)
                    {
                        // The type's default item keeps the placeholder displayable as that type,
                        // and its description names the package it needs.
                        item = definition.LoadItemRepository().GetDefaultItem();
                        item.Description = string.Format("Missing item, requires package {0}", presentationItem.PackageId);
                    }
                    else
                    {
                        item = new ModuleItem();
                        item.Description = "Missing content";
                    }
                    // Both placeholder kinds take the requested identity, so they still carry the
                    // reference they stand in for.
                    item.Id = presentationItem.ModuleItemId;
                    item.ModuleId = presentationItem.ModuleId;
                    item.PackageId = presentationItem.PackageId;
                    item.ModuleType = presentationItem.ModuleType;
                }
            }
            return item;
        }
    }
}
