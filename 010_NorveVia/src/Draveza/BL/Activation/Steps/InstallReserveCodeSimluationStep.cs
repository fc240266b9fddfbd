/*
 * Simulates reserve activation of the reference's activation string at automatic priority and
 * leaves handler and cancellation tracking to the base class. When the simulation finishes, it
 * inspects the resulting license info. If a prepaid subscription is required, it reports
 * cancellation with an error handler. Otherwise it bundles reference, info and success handler
 * into a resolved reference and runs the Activate step.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Converters;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.Activation;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal class InstallReserveCodeSimluationStep : BaseSimulationStep, IScenarioStep<CodeLicenseReference>
{
    public void Execute(CodeLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference);
        var result = Services.Controller.StartReserveHybridSimulation(licenseReference.ActivationString, this, RequestPriority.Automatic, out var handler, out var cancellable);
        Start(handler, cancellable, result, licenseReference);
    }

    protected override void ReportState(HybridLicensingState state, IActivationHandler handler)
    {
        // Every state except Finished goes to the base unchanged. Finished is intercepted and
        // never reported directly from this step.
        if (state != HybridLicensingState.Finished)
        {
            base.ReportState(state, handler);
        }
        else
        {
            // On Finished the handler is cast to a success handler; a handler of any other type
            // would throw here.
            var activationHandler = (IHybridActivationSuccessHandler)handler;
            var checkInfo = GetCheckInfo(handler);

            if (checkInfo.IsRequiredPrePaidSubscription())
            {
                state = HybridLicensingState.Cancelled;
                // The error handler wraps the original success handler together with a fixed
                // result code.
                handler = new ActivationStepErrorHandler(unchecked((ResultCode)0xA04C0020), activationHandler);
                base.ReportState(state, handler);
            }
            else
            {
                var resolvedLicenseReference = new ResolvedLicenseReference(LicenseReference, checkInfo, activationHandler);
                Controller.ExecuteStep(Activate, resolvedLicenseReference);
            }
        }
    }
}
