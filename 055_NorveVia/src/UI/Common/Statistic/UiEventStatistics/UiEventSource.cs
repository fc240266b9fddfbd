/*
 * Holds the optional view model attached to a UI event's source.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class UiEventSource
    {
        public object? ViewModel { get; init; }
    }
}
