/*
 * Lets a business-layer request start an activation or trial scenario in the UI. StartScenario
 * logs the request and then, on a background task, calls LicenseActivationLauncher.ActivateLicense
 * with the empty purchase scenario and the given type and flags. Afterwards it asks
 * ShowProductWindowStartupAction to update its startup check. The no-error code is returned at
 * once, so the caller learns only that the request was accepted, not how activation ended.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.UIKit.Controls;
using System;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Kis.UI.StartActions;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    /// <summary>
    ///     Provide access for starting activation\trial scenarios from bl
    /// </summary>
    public sealed class BlActivationScenarioStarter : IHybridActivationScenarioStarter, IUnknownInterface
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Activation");

        private readonly LicenseActivationLauncher _licenseActivationLauncher;
        private readonly ShowProductWindowStartupAction _showProductWindowStartupAction;

        public BlActivationScenarioStarter(
            LicenseActivationLauncher licenseActivationLauncher,
            ShowProductWindowStartupAction showProductWindowStartupAction
        )
        {
            Guard.ArgumentIsNotNull(licenseActivationLauncher, nameof(licenseActivationLauncher));
            Guard.ArgumentIsNotNull(showProductWindowStartupAction, nameof(showProductWindowStartupAction));

            _licenseActivationLauncher = licenseActivationLauncher;
            _showProductWindowStartupAction = showProductWindowStartupAction;
        }

        #region IHybridActivationScenarioStarter
        /// <summary>
        /// Always throws NotSupportedException, so no other interface can be obtained through this
        /// object.
        /// </summary>
        public T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }

        public ResultCode StartScenario(ActivationScenarioType type, ActivationScenarioFlags flags)
        {
            Trace.TraceInformation($"Start activation by service request, scenario: {type}, flags: {flags}");

            // The task is started and not awaited, so StartScenario returns before ActivateLicense
            // runs and never sees its outcome.
            Task.Factory.StartNew(
                () =>
                {
                    _licenseActivationLauncher.ActivateLicense(EmptyPurchaseScenario.Instance,type, flags);
                    // Runs as soon as ActivateLicense hands back its task, which is not awaited,
                    // so it does not wait for the wizard to close.
                    _showProductWindowStartupAction.UpdateNeedCheckStartup();
                }
            );

            // Constants.ErrorNoError is cast to ResultCode, because the interface reports success
            // with that code.
            return (ResultCode)Constants.ErrorNoError;
        }
        #endregion
    }
}
