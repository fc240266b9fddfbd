using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.UI.Platform.Services.Reports;

namespace NorveVia.Platform.UI.Reporting.ViewModel.NewReports;

public static class ReportPeriodExtensions
{
    /// <summary>
    /// The period of the same name in the new reports list; none for a period that list lacks, so the list keeps
    /// its current choice.
    /// </summary>
    public static ReportsPeriod? ToNewReportPeriod(this ReportPeriod reportPeriod) =>
        reportPeriod switch
        {
            ReportPeriod.Day => ReportsPeriod.Day,
            ReportPeriod.Week => ReportsPeriod.Week,
            ReportPeriod.Month => ReportsPeriod.Month,
            ReportPeriod.All => ReportsPeriod.All,
            _ => null
        };
}
