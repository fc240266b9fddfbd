/*
 * Builds a UiEventController whose base gets the dispatcher and three handlers: statistics, ETW
 * publishing and feature-usage statistics.
 */
namespace NorveVia.UI.Platform.Services.Statistics;

using NorveVia.UI.Core.Shared.Statistics;

public sealed class PlatformUiEventController : UiEventController
{
    public PlatformUiEventController
    (
        UIEventDispatcher dispatcher,
        UIStatisticsHandler uiStatisticsSender,
        UIEtwPublisher etwPublisher,
        FeatureUsageStatisticsHandler featureUsageStatisticsHandler
    )
        : base
        (
            dispatcher,
            new IUIEventHandler[]
            {
                uiStatisticsSender,
                etwPublisher,
                featureUsageStatisticsHandler
            }
        )
    {
    }
}
