/*
 * Turns business-layer calls for the "master license downgraded to free" scenario into UI
 * navigation. StartScenario marks the holder as started, asks the product-window startup action to
 * check startup again, and then shows the scenario page. Cancel finishes the holder's scenario and
 * shows the startup window or dashboard, but only while the holder reports it is running.
 * NeedToStart comes from the holder's running flag, and StartScenarioImpl shows the page again
 * without touching the holder. The holder is the only state these members share.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Activation.TrySaas.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Activation.MasterLicenseDowngradedToFree.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Activation.MasterLicenseDowngradedToFree.Services
{
    public sealed class MasterLicenseDowngradedToFreeLauncher : BaseStartupScenarioLauncher, IMasterLicenseDowngradedToFree
    {
        /// <summary>
        /// Uses the same tracer category as the trial/free activation classes, so this scenario
        /// logs under one name.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("TrialOrFreeSaasActivation");
        private readonly ShellNavigationController _shellNavigationController;
        private readonly MasterLicenseDowngradedToFreeHolder _masterLicenseDowngradedToFreeHolder;
        /// <summary>
        /// The factory is not called in the constructor. It runs on the first read of Value, in
        /// StartScenario or in a Cancel that finds the scenario running, and later calls reuse that
        /// instance.
        /// </summary>
        private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupAction;

        public MasterLicenseDowngradedToFreeLauncher(
            ShellNavigationController shellNavigationController,
            MasterLicenseDowngradedToFreeHolder masterLicenseDowngradedToFreeHolder,
            Func<ShowProductWindowStartupAction> showProductWindowStartupActionFactory)
        {
            Guard.ArgumentIsNotNull(shellNavigationController, "shellNavigationController");
            Guard.ArgumentIsNotNull(masterLicenseDowngradedToFreeHolder, "masterLicenseDowngradedToFreeHolder");
            Guard.ArgumentIsNotNull(showProductWindowStartupActionFactory, "showProductWindowStartupActionFactory");
            
            _shellNavigationController = shellNavigationController;
            _masterLicenseDowngradedToFreeHolder = masterLicenseDowngradedToFreeHolder;
            _showProductWindowStartupAction = new Lazy<ShowProductWindowStartupAction>(showProductWindowStartupActionFactory);
        }

        /// <summary>
        /// No state of its own is kept here; the holder's running flag alone decides this.
        /// </summary>
        public override bool NeedToStart => _masterLicenseDowngradedToFreeHolder.IsRunning;

        /// <summary>
        /// The holder is started before the page is shown. sOk is returned without waiting for the
        /// Task returned by the navigation call.
        /// </summary>
        public ResultCode StartScenario()
        {
            Trace.TraceInformation("MasterLicenseDowngradedToFreeLauncher: received StartScenario from BL. Navigate to MasterLicenseDowngradedToFreePage");
            _masterLicenseDowngradedToFreeHolder.StartScenario();

            // Show startup window need show an ProductWindow.
            _showProductWindowStartupAction.Value.UpdateNeedCheckStartup();
            
            _shellNavigationController.ShowMasterLicenseDowngradedToFreePage();
            return ResultCode.sOk;
        }

        /// <summary>
        /// If the holder is not running, nothing changes and sOk is still returned, so repeated
        /// calls are harmless.
        /// </summary>
        public ResultCode Cancel()
        {
            Trace.TraceInformation("MasterLicenseDowngradedToFreeLauncher: received Cancel from BL");
            if (_masterLicenseDowngradedToFreeHolder.IsRunning)
            {
                _masterLicenseDowngradedToFreeHolder.FinishScenario();
                Trace.TraceInformation("MasterLicenseDowngradedToFreeLauncher: Navigate to Dashboard");
                _showProductWindowStartupAction.Value.ShowStartupWindowOrDashboard();
            }

            return ResultCode.sOk;
        }
        
        public void Dispose()
        {
            // nothing to do
        }

        /// <summary>
        /// No interface is exposed this way: every T throws NotSupportedException.
        /// </summary>
        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike StartScenario, this does not start the holder or update the startup action. It
        /// only navigates and hands the navigation Task back to the caller.
        /// </summary>
        protected override Task StartScenarioImpl()
        {
            Trace.TraceInformation("Continue MasterLicenseDowngradedToFree scenario");
            return _shellNavigationController.ShowMasterLicenseDowngradedToFreePage();
        }
    }
}
