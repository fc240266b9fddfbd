/*
 * Turns UI click and page navigation events into feature usage statistics sent through
 * FeatureUsageStatisticsController. Each event becomes one string: the event key in braces,
 * followed by the tag. Events whose tag is null, empty or whitespace are dropped before anything
 * is traced or sent.
 */
using System.Windows;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.UI.Core.Shared.Statistics;

public sealed class FeatureUsageStatisticsHandler : IUIEventHandler
{
	public const string PageNavigationEvent = "PageNavigation";
	/// <summary>
	/// The nameof operator makes the value the text "ClickEvent".
	/// </summary>
	public const string ClickEvent = nameof(ClickEvent);

	private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Statistics);

	private readonly FeatureUsageStatisticsController _featureUsageStatisticsController;

	public FeatureUsageStatisticsHandler(FeatureUsageStatisticsController featureUsageStatisticsController)
	{
		Guard.ArgumentIsNotNull(featureUsageStatisticsController);
		_featureUsageStatisticsController = featureUsageStatisticsController;
	}

	public void HandleEvent(UIEventType eventType, object? source, string? tag)
	{
		switch(eventType)
		{
			case UIEventType.Click:
				SendClickEvent(tag);
				break;
			// Forward and back navigation are reported under the same key, and any other event
			// type is ignored.
			case UIEventType.PageNavigation:
			case UIEventType.PageBackNavigation:
				SendPageNavigationEvent(source, tag);
				break;
		}
	}

	public void SendPageNavigationEvent(object? source, string? tag)
	{
		if (string.IsNullOrWhiteSpace(tag))
		{
			return;
		}

		// Only navigation can be suppressed this way, through the IgnoreNavigationStatistics
		// attached property, and only when the source is a DependencyObject.
		if(source is DependencyObject dependencyObject && FeatureUsageStatisticsBehaviour.GetIgnoreNavigationStatistics(dependencyObject))
		{
			return;
		}

		Tracer.TraceInformation($"[FeatureUsage] Sending {nameof(PageNavigationEvent)}: {tag}");

		SendStatistic(PageNavigationEvent, tag);
	}

	public void SendClickEvent(string? tag)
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
		// The second argument is always an empty string here.
		_featureUsageStatisticsController.SendStatistics(WrapEvent(eventKey, eventValue), string.Empty);
	}

	/// <summary>
	/// For example, the key "PageNavigation" with the value "Settings" gives
	/// "{PageNavigation}Settings".
	/// </summary>
	public static string WrapEvent(string eventKey, string eventValue)
	{
		return WrapKey(eventKey) + eventValue;
	}

	public static string WrapKey(string eventKey)
	{
		return "{" + eventKey + "}";
	}
}
