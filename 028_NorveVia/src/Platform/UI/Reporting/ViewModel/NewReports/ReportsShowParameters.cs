using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Platform.UI.Reporting.ViewModel.NewReports
{
    /// <summary>
    /// What the reports view opens on: a pane, a period and a report to select; each is optional.
    /// </summary>
    public sealed record ReportsShowParameters(EventsPaneType? EventsPaneType = null, ReportsPeriod? ReportPeriod = null,
        ReportId SelectedReport = null);
}
