/*
 * Sending mode returned by IUiEventSendModeProvider.GetSendMode: Default or SendAllEvents.
 */
namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics
{
    public enum UiEventSendMode
    {
        Default,
        SendAllEvents
    }
}
