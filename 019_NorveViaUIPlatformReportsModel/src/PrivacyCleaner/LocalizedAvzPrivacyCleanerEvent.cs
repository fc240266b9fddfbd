/*
 * Presents a privacy cleaner event in the report grid with date, name and user name columns. Its
 * description lists name, the component localized from the task id, and the user name.
 */
using NorveVia.UI.Core.Visuals.Controls.ReportGrid.Metadata;
using NorveVia.UI.Platform.Reports.Model.Common;

namespace NorveVia.UI.Platform.Reports.Model.PrivacyCleaner
{
    [ColumnOrder(nameof(TimestampDate), nameof(Name), nameof(UserName))]
    [LocalizationDefaultScope("Report_headers")]
    public sealed class LocalizedAvzPrivacyCleanerEvent : LocalizedKisEvent<AvzPrivacyCleanerEvent>
    {
        [Ignored] public string Component => LocalizeTaskId(SourceEvent.TaskId);
        [Ignored] public string UserName => SourceEvent.UserName;

        protected override IEnumerable<string> GetDescriptionInternal() =>
            new[] { nameof(Name), nameof(Component), nameof(UserName) };
    }
}
