/*
 * Like PlatformUiEventController but without feature-usage statistics, so the base gets the
 * dispatcher with only the statistics handler and ETW publisher.
 */
namespace NorveVia.UI.Platform.Services.Statistics;

public sealed class StrippedUiEventController : UiEventController
{
    public StrippedUiEventController
    (
        UIEventDispatcher dispatcher,
        UIStatisticsHandler uiStatisticsSender,
        UIEtwPublisher etwPublisher
    )
        : base
        (
            dispatcher,
            new IUIEventHandler[]
            {
                uiStatisticsSender,
                etwPublisher
            }
        )
    {
    }
}
