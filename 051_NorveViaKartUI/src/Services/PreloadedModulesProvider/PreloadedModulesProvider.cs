using NorveVia.Platform.UI.Shell.Performance;

namespace NorveVia.Kart.UI.Services.PreloadedModulesProvider
{
    /// <summary>
    /// Kart's preloaded modules: no file gives Kart's own module lists, so it preloads only what the
    /// base provider lists.
    /// </summary>
    public sealed class PreloadedModulesProvider : BasePreloadedModulesProvider
    {
    }
}
