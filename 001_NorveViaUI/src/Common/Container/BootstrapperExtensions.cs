/*
 * Registers a module type in a Prism module catalog. The entry is named after the type's short
 * name, is loaded by assembly-qualified name, and is initialized as soon as it is available.
 */
using NorveVia.UI.Framework.Guards;
using Prism.Modularity;
using System;

namespace NorveVia.UI.Common.Container
{
    public static class BootstrapperExtensions
    {
        public static void AddModuleToCatalog(this IModuleCatalog moduleCatalog, Type moduleType)
        {
            // Both arguments are checked before the catalog is touched.
            Guard.ArgumentIsNotNull(moduleCatalog, null, nameof (moduleCatalog));
            Guard.ArgumentIsNotNull(moduleType, null, nameof (moduleType));
            moduleCatalog.AddModule(new ModuleInfo()
            {
                ModuleName = moduleType.Name,
                ModuleType = moduleType.AssemblyQualifiedName,
                InitializationMode = InitializationMode.WhenAvailable
            });
        }
    }
}
