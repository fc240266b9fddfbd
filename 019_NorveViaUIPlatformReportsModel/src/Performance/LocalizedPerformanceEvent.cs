using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.Performance
{
    [ColumnOrder(nameof(TimestampDate), nameof(Name))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedPerformanceEvent : LocalizedKisEvent<PerformanceEvent>
    {
        [Ignored] public string Component => LocalizeTaskId(SourceEvent.TaskId);

        /// <summary>
        /// The description shows the name and the Component, which is defined for the description.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => new[] { nameof(Name), nameof(Component) };
    }
}
