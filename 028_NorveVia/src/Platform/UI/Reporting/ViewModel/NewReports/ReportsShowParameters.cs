using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Platform.UI.Reporting.ViewModel.NewReports;

/// <summary>
/// Where the reports window opens: the events pane, the period and the report to select. Each is
/// optional; the reports list keeps its current choice for a value not given.
/// </summary>
public sealed record ReportsShowParameters(
    EventsPaneType? EventsPaneType = null,
    ReportsPeriod? ReportPeriod = null,
    ReportId? SelectedReport = null);
