/*
 * Clears stored reports through the injected report cleaner proxy and traces both the call and its
 * result code. ClearReportsAndThreats runs ClearReports before ClearThreats; both are protected
 * virtual, so a derived class can replace either step while that order is kept.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Services.Threats
{
    public class ReportsAndQuarantineCleaner : IReportsAndQuarantineCleaner
    {
        private readonly IReportCleanerProxy _reportCleaner;

        public ReportsAndQuarantineCleaner(IReportCleanerProxy reportCleaner)
        {
            Guard.ArgumentIsNotNull(reportCleaner);
            _reportCleaner = reportCleaner;
        }

        #region IReportsAndQuarantineCleaner Members

        public void ClearReportsAndThreats()
        {
            ClearReports();
            ClearThreats();
        }

        #endregion

        protected virtual bool ClearReports() {
            Tracer.TraceInformation("Clean all reports");
            var result = _reportCleaner.CleanAll();
            Tracer.TraceInformation($"ReportCleaner result {result}");
            // Only ResultCode.sOk counts as success; any other code returns false.
            return result == ResultCode.sOk;
        }

        protected virtual void ClearThreats() {

        }

        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("Settings");
    }
}
