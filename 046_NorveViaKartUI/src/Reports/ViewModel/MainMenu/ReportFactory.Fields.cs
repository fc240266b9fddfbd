using System;
using NorveVia.Kart.UI.Reports.ViewModel.Reports;

namespace NorveVia.Kart.UI.Reports.ViewModel.MainMenu
{
    public sealed partial class ReportFactory
    {
        private readonly Func<ProtectionReportViewModel> _protectionReport;
        private readonly Func<VulnerabilityReportViewModel> _vulnerabilityReport;
        private readonly Func<MalwareReportViewModel> _malwareReport;
    }
}
