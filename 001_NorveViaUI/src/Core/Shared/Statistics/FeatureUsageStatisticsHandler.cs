/*
 * Turns UI events into feature-usage statistics strings and hands them to
 * FeatureUsageStatisticsController. Clicks and both forward and back page navigation are sent,
 * while other event types are dropped, as are events with a blank tag. Navigation is also skipped
 * when the source element has IgnoreNavigationStatistics set. Each record is the key in braces
 * followed by the tag, built by WrapEvent.
 */
using System.Windows;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.UI.Core.Shared.Statistics;

public sealed class FeatureUsageStatisticsHandler : IUIEventHandler
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get(Core.Log.CoreTraceComponents.Statistics);

    public const string PageNavigationEvent = "PageNavigation";
    public const string ClickEvent = nameof(ClickEvent);

    private readonly FeatureUsageStatisticsController _featureUsageStatisticsController;

    public FeatureUsageStatisticsHandler(FeatureUsageStatisticsController featureUsageStatisticsController)
    {
        Guard.ArgumentIsNotNull(featureUsageStatisticsController);

        _featureUsageStatisticsController = featureUsageStatisticsController;
    }

    public void HandleEvent(UIEventType eventType, object source, string tag)
    {
        switch (eventType)
        {
            case UIEventType.Click:
            {
                SendClickEvent(tag);
                break;
            }
            case UIEventType.PageNavigation:
            case UIEventType.PageBackNavigation:
            {
                SendPageNavigationEvent(source, tag);
                break;
            }
        }
    }

    public void SendPageNavigationEvent(object source, string tag)
    {
        if (string.IsNullOrWhiteSpace(tag))
        {
            return;
        }

        var dependencyObject = source as DependencyObject;
        // A source that is not a DependencyObject cannot carry the opt-out flag, so its navigation
        // is always sent.
        if (dependencyObject is not null && FeatureUsageStatisticsBehaviour.GetIgnoreNavigationStatistics(dependencyObject))
        {
            return;
        }

        // The trace names the constant, PageNavigationEvent, while the key actually sent is its
        // value, PageNavigation.
        Tracer.TraceInformation($"[FeatureUsage] Sending {nameof(PageNavigationEvent)}: {tag}");
        SendStatistic(PageNavigationEvent, tag);
    }

    public void SendClickEvent(string tag)
    {
        if (string.IsNullOrWhiteSpace(tag))
        {
            return;
        }

        Tracer.TraceInformation($"[FeatureUsage] Sending {ClickEvent}: {tag}");
        SendStatistic(ClickEvent, tag);
    }

    private void SendStatistic(string eventKey, string eventValue)
    {
        _featureUsageStatisticsController.SendStatistics(WrapEvent(eventKey, eventValue), string.Empty);
    }

    /// <summary>
    /// A click on tag Save becomes {ClickEvent}Save, and navigation to Settings becomes
    /// {PageNavigation}Settings.
    /// </summary>
    public static string WrapEvent(string eventKey, string eventValue)
    {
        return WrapKey(eventKey) + eventValue;
    }

    public static string WrapKey(string eventKey)
    {
        return '{' + eventKey + '}';
    }
}
