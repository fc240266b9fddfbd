/*
 * Returns the current send mode for UI events.
 */
namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics
{
    public interface IUiEventSendModeProvider
    {
        UiEventSendMode GetSendMode();
    }
}
