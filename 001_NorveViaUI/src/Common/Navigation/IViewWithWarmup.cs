using JetBrains.Annotations;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Контрол, которому надо дождаться разогрева перед отображением на экране
    /// </summary>
    [PublicAPI]
    public interface IViewWithWarmup
    {
        /// <summary>
        /// Awaited before the view is shown, so the warm-up finishes before any content appears on
        /// screen.
        /// </summary>
        WarmupAwaiter GetAwaiter();
    }
}
