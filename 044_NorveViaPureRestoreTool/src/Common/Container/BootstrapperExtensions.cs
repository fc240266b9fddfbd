/*
 * Adds a Prism module entry built from a type. The simple type name becomes the module name, the
 * assembly-qualified name lets Prism load the type, and WhenAvailable initializes the module as
 * soon as it is available rather than on demand.
 */
using System;
using Prism.Modularity;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Pure.RestoreTool.Common.Container
{
    public static class BootstrapperExtensions
    {
        public static void AddModuleToCatalog(this IModuleCatalog moduleCatalog, Type moduleType)
        {
            Guard.ArgumentIsNotNull(moduleCatalog);
            Guard.ArgumentIsNotNull(moduleType);

            // Only the simple name is used, so two types with the same name in different
            // namespaces produce the same ModuleName.
            moduleCatalog.AddModule(new ModuleInfo
            {
                ModuleName = moduleType.Name,
                ModuleType = moduleType.AssemblyQualifiedName,
                InitializationMode = InitializationMode.WhenAvailable
            });
        }
    }
}
