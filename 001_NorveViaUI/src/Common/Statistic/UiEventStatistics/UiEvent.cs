/*
 * Holds one UI statistics event: its group, action, feature, settings, data and source. Data stays
 * settable after creation, while the other properties are init-only.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

using System;
using System.Text;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Shared.Statistics;

public sealed class UiEvent
{
	public EventGroup Group { get; init; }

	public EventAction Action { get; init; }

	public UiStatisticsFeature Feature { get; init; }

	public UiSettings? Settings { get; init; }

	public UiStatisticsData? Data { get; set; }

	public UiEventSource Source { get; init; }

	/// <summary>
	/// Renders the event as quoted key=value lines and leaves out the source view model and the
	/// data when they are null. Every line except the data line ends with a comma, so output
	/// without data ends with a trailing comma.
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new();
		stringBuilder.Append(nameof(Group)).Append('=').Append('\"').Append(Group).AppendLine("\",");
		stringBuilder.Append(nameof(Action)).Append('=').Append('\"').Append(Action)
				.AppendLine("\",");
		stringBuilder.Append(nameof(Feature)).Append('=').Append('\"').Append(Feature)
				.AppendLine("\",");
		if (Source.ViewModel is not null)
		{
			stringBuilder.Append(nameof(Source.ViewModel)).Append('=').Append('\"')
					.Append(Source.ViewModel).AppendLine("\",");
		}

		if (Data is not null)
		{
			stringBuilder.Append(nameof(Data)).Append('=').Append('\"').Append(Data)
					.AppendLine("\"");
		}

		return stringBuilder.ToString();
	}
}
