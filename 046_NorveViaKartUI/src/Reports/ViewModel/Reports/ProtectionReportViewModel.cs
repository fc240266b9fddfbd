using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;

namespace NorveVia.Kart.UI.Reports.ViewModel.Reports;

/// <summary>
/// The protection report of the reports window: every blocked object (malware, download scan,
/// system watcher and vulnerability rows), read from the Blocked events pane.
/// </summary>
public sealed class ProtectionReportViewModel : BaseReportViewModel
{
    public ProtectionReportViewModel(ReportsItemsFactory reportsItemsFactory, IReportCleanerProxy reportCleaner)
        : base(reportsItemsFactory, EventsPaneType.Blocked, reportCleaner)
    {
    }

    protected override BaseReportItemViewModel CreateViewModel(object reportItem) =>
        new ReportItemViewModel(item => ResetShowDetails(item), reportItem);
}
