/*
 * Holds one finished UI statistics event: group, action, scenario feature, extra data and the view
 * model it came from. Instances come from UiEventBuilder's conversion. Every property except Data
 * is init-only, so Data is the only one that can be replaced after creation.
 */
using System.Text;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Shared.Statistics;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    ///     Событие UI
    /// </summary>
    public sealed class UiEvent
    {
        /// <summary>
        ///     Группа действия
        /// </summary>
        public EventGroup Group { get; init; }

        /// <summary>
        ///     ALT Действие
        /// </summary>
        public EventAction Action { get; init; }

        /// <summary>
        ///     Идентификатор сценария
        /// </summary>
        public UiStatisticsFeature Feature { get; init; }
        /// <summary>
        ///     Дополнительные данные события
        /// </summary>
        public UiStatisticsData Data { get; set; }
        /// <summary>
        ///     Источник события
        /// </summary>
        public UiEventSource Source { get; init; }
        
        /// <inheritdoc />
        public override string ToString()
        {
            // Writes one Name="value" line per field, with enums by name. A click with data gives
            // Group="Click", Action="MouseLeftDown", Feature="None", then ViewModel and Data
            // lines.
            var data = new StringBuilder();
            data
                .Append(nameof(Group))
                .Append("=\"")
                .Append(Group)
                .AppendLine("\",");
            
            data
                .Append(nameof(Action))
                .Append("=\"")
                .Append(Action)
                .AppendLine("\",");
            
            data
                .Append(nameof(Feature))
                .Append("=\"")
                .Append(Feature)
                .AppendLine("\",");

            // The ViewModel and Data lines are left out when null, so the last printed line may
            // end with a comma; only the Data line is written without one.
            if (Source.ViewModel != null)
            {
                data
                    .Append(nameof(Source.ViewModel))
                    .Append("=\"")
                    .Append(Source.ViewModel)
                    .AppendLine("\",");
            }
            
            if (Data != null)
            {
                data
                    .Append(nameof(Data))
                    .Append("=\"")
                    .Append(Data)
                    .AppendLine("\"");
            }

            return data.ToString();
        }
    }
}
