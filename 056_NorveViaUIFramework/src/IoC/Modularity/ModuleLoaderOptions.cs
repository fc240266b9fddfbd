using NorveVia.UI.Framework.Services;

namespace NorveVia.UI.Framework.IoC.Modularity
{
    /// <summary>
    /// Container initialization settings.
    /// </summary>
    public sealed class ModuleLoaderOptions
    {
        /// <summary>
        /// Assembly priority list.
        /// Assembly names from the list get lower priority than the rest ones.
        /// Priority is assigned using the index of assembly in the list.
        /// Supports regular expression patterns.
        /// </summary>
        public string[] AssemblyPriorities { get; set; } =
        {
            @"^evvivo.ui.framework$",
            @"^evvivo.ui.framework.uikit$"
        };

        /// <summary>
        /// List of assemblies prohibited to automatically load into the container.
        /// Supports regular expression patterns.
        /// </summary>
        public string[] ExplicitlyLoadedAssemblies { get; set; } = EmptyArray.For<string>();

        /// <summary>
        /// Gets or sets value that determines whether to automatically load assemblies in <see cref="System.AppDomain.AssemblyLoad"/>.
        /// </summary>
        public bool SubscribeToAssemblyLoad { get; set; } = true;

        /// <summary>
        /// Gets or sets value that determines whether to scan assemblies in <see cref="System.AppDomain.CurrentDomain"/>.
        /// </summary>
        public bool ScanLoadedAssemblies { get; set; } = true;
    }
}
