/*
 * Holds shared default module-loader options with a fixed, ordered list of four assembly priority
 * names.
 */
namespace NorveVia.UI.Core.IoC
{
    using NorveVia.UI.Framework.IoC.Modularity;

    public sealed class ModuleParams
    {
        public static ModuleLoaderOptions Default { get; } = new ModuleLoaderOptions
        {
            AssemblyPriorities = new[] { "Framework", "Core", "Common", "Platform" }
        };
    }
}
