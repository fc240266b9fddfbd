using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.UI.Framework.Guards;
using NativeActivationSuccessHandler = NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IHybridActivationSuccessHandler;

namespace NorveVia.Kis.BL.Activation.Steps
{
    /// <summary>
    /// Activates a license whose info is known: the activation request goes through the reference,
    /// and when it completes the license is installed and the scenario goes on to Done. A failed
    /// install is reported as an error (or handed to the reference's fallback action).
    /// </summary>
    internal abstract class BaseActivationStep : BaseActivationControllerStep, IScenarioStep<IResolvedLicenseReference>
    {
        IResolvedLicenseReference? _resolvedReference;

        public IScenarioStep<IResolvedLicenseReference>? Done { get; set; }

        public void Execute(IResolvedLicenseReference licenseReference)
        {
            Guard.ArgumentIsNotNull(licenseReference);
            _resolvedReference = licenseReference;
            Trace.TraceInformation($"Activating license {licenseReference}");

            Activate(licenseReference);
        }

        protected override ResultCode RetryStep() => Activate(Guard.EnsureIsNotNull(_resolvedReference));

        /// <summary>
        /// The completed activation is installed here rather than shown; every other state passes
        /// through unchanged.
        /// </summary>
        protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
        {
            if (state != HybridLicensingState.Finished)
            {
                base.ReportState(state, handler);
                return;
            }

            ClearCancellable();
            var result = InstallActiveLicense((NativeActivationSuccessHandler)handler);
            if (result == ResultCode.sOk)
            {
                Controller.ExecuteStep(Guard.EnsureIsNotNull(Done), Guard.EnsureIsNotNull(_resolvedReference));
            }
            else
            {
                base.ReportState(HybridLicensingState.Error, new ActivationStepErrorHandler(result));
            }
        }

        ResultCode Activate(IResolvedLicenseReference licenseReference)
        {
            var result = licenseReference.StartActivation(Services, this, out var handler, out var cancellable);
            Start(handler, cancellable, result, licenseReference);
            return result;
        }
    }
}
