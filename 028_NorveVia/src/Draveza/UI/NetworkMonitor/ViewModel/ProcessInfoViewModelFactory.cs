/*
 * Builds ProcessInfoViewModel instances from a unique process id by asking the injected
 * IProcessInfoProvider for the process details.
 */
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services.ApplicationControl;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    public sealed class ProcessInfoViewModelFactory
    {
        private readonly IProcessInfoProvider _processInfoProvider;

        public ProcessInfoViewModelFactory([NotNull] IProcessInfoProvider processInfoProvider)
        {
            NorveVia.UI.Framework.Guards.Guard.ArgumentIsNotNull(processInfoProvider, null, "processInfoProvider");

            _processInfoProvider = processInfoProvider;
        }

        public ProcessInfoViewModel CreateProcessInfo(ulong uniquePid)
        {
            // The out value is passed straight to the ProcessInfoViewModel constructor, which
            // checks it against null before copying its fields.
            _processInfoProvider.GetProcessInfo(uniquePid, out ProcessInfo processInfo);

            return new ProcessInfoViewModel(processInfo);
        }
    }
}
