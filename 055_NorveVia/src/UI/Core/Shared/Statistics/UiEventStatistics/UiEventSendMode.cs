/*
 * Two send modes; Default is the zero value.
 */
namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics
{
    public enum UiEventSendMode
    {
        Default,
        SendAllEvents
    }
}
