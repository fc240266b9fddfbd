/*
 * Turns a report menu item type into its report view model by calling one of three injected
 * factory delegates. Each delegate is null-checked when the factory is built.
 */
using System;
using NorveVia.Kart.UI.Reports.ViewModel.Reports;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Reports.ViewModel.MainMenu
{
    public sealed partial class ReportFactory
    {
        public ReportFactory(
            Func<ProtectionReportViewModel> protectionReport,
            Func<VulnerabilityReportViewModel> vulnerabilityReport,
            Func<MalwareReportViewModel> malwareReport)
        {
            _protectionReport = Guard.EnsureArgumentIsNotNull(protectionReport, nameof(protectionReport));
            _vulnerabilityReport = Guard.EnsureArgumentIsNotNull(vulnerabilityReport, nameof(vulnerabilityReport));
            _malwareReport = Guard.EnsureArgumentIsNotNull(malwareReport, nameof(malwareReport));
        }

        /// <summary>
        /// Each call invokes the matching delegate and returns whatever it yields. Any other type,
        /// such as CriticalError or FullScan, throws UnexpectedValueException.
        /// </summary>
        public BaseReportViewModel GetReportContent(ReportMenuItemType reportType)
        {            
            return reportType switch
            {
                ReportMenuItemType.Protection => _protectionReport(),
                ReportMenuItemType.Vulnerability => _vulnerabilityReport(),
                ReportMenuItemType.Malware => _malwareReport(),
                _ => throw new UnexpectedValueException(reportType, nameof(reportType)),
            };
        }
    }
}
