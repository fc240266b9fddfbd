using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Ipm.SilentUpdate.ViewModel
{
    /// <summary>
    /// The troubleshooting window's model: which error report a silent update produced and the folder that holds
    /// its files. The launcher passes both by these parameter names.
    /// </summary>
    public sealed class SilentInstallCleanupWarningViewModel : BaseViewModel
    {
        public SilentInstallCleanupWarningViewModel(ReportType reportType, string traceFolder)
        {
            Guard.ArgumentIsNotNull(traceFolder, nameof(traceFolder));

            ReportType = reportType;
            TraceFolder = traceFolder;
        }

        public ReportType ReportType { get; }

        public string TraceFolder { get; }
    }
}
