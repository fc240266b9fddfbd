/*
 * Starts an interactive product update. It reports an install click to the update facade, asks the
 * facade for the setup executable path and command line, launches that process and hands its
 * process id back to the facade. If the process does not start, the error is logged and no id is
 * reported.
 */
using System.Diagnostics;

using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Ipm.Services
{
    public sealed class InteractiveUpdateService
    {
        private readonly IProductUpdateFacade _productUpdateFacade;
        private readonly ComponentTracer _tracer = ComponentTracer.Get("SilentInstall");

        public InteractiveUpdateService(IProductUpdateFacade productUpdateFacade)
        {
            Guard.ArgumentIsNotNull(productUpdateFacade, nameof(productUpdateFacade));

            _productUpdateFacade = productUpdateFacade;
        }

        public void RunUpdate()
        {
            _tracer.TraceInformation("Run interactive update");
            // The click is reported before the setup parameters are fetched, so it is sent even if
            // the launch later fails.
            SendUserAction(ProductUpdateUserAction.InstallClick);

            var setupPath = string.Empty;
            var setupCommand = string.Empty;

            _productUpdateFacade.GetSetupExeParams(SetupRunPurpose.Install, ref setupPath, ref setupCommand);

            Guard.Assert(!string.IsNullOrEmpty(setupPath));

            // The using block disposes only the Process handle when the method ends; the launched
            // setup keeps running.
            using var process = Process.Start(setupPath, setupCommand);

            if (process == null)
            {
                _tracer.TraceError($"Can not run update because process {setupPath} was not started");
                return;
            }

            _productUpdateFacade.SetSetupProcessPid(process.Id);
        }

        private void SendUserAction(ProductUpdateUserAction actionType)
        {
            _tracer.TraceInformation(actionType.ToString());
            _productUpdateFacade.UserAction(actionType);
        }
    }
}
