namespace NorveVia.UI.Framework.IoC.Modularity
{
    /// <summary>
    /// Priority of a module's registrations against the same keys of other modules. See
    /// <see cref="ModuleLoader"/>.
    /// </summary>
    public enum ModuleLoadPriority
    {
        /// <summary>The lowest priority: any other module's registration wins.</summary>
        Default,

        /// <summary>The priority comes from the module's assembly name and ModuleLoaderOptions.AssemblyPriorities.</summary>
        ByAssemblyName,

        /// <summary>The highest priority, as an assembly that matches no priority pattern.</summary>
        Highest
    }
}
