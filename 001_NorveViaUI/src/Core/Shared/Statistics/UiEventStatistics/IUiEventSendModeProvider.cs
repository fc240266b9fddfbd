using JetBrains.Annotations;

namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics
{
    /// <summary>
    /// Provides values for UI events sending behavior modification
    /// </summary>
    [PublicAPI]
    public interface IUiEventSendModeProvider
    {
        /// <summary>
        /// Provides values for UI events sending mode
        /// </summary>
        /// <returns>Current mode</returns>
        UiEventSendMode GetSendMode();
    }
}
