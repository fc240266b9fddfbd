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
        /// The description repeats the timestamp and leaves out Component, even though Component is
        /// defined.
        /// </summary>
        protected override IEnumerable<string> GetDescriptionInternal() => new[] { nameof(Name), nameof(TimestampDate) };
    }
}
