/*
 * Activates the code taken from the thank page through the shared simulation path. It reports
 * NoLicense when there is no thank-page info or no code. It reports ActivationFailed when the
 * active license already uses that code. Otherwise it builds a code reference and calls the
 * inherited Execute.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;

using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ThankPageCodeSimulationStep : SimulationStepBase, IScenarioStep
{
    public void Execute()
    {
        if (!ExecutionContext.ThankPageInfo.HasValue || string.IsNullOrEmpty(ExecutionContext.ThankPageInfo.Value.ActivationCode))
        {
            Trace.TraceError("Activation code from thank page is missed");
            ReportState(HybridLicensingState.NoLicense, new ActivationStepErrorHandler(ResultCode.UcpActivationLicenseNotBound));
            
            return;
        }

        if (Services.LicenseInfoProvider.IsSameLicense(ExecutionContext.ThankPageInfo.Value.ActivationCode))
        {
            // Активный под тем же КОДОМ
            ReportState(HybridLicensingState.ActivationFailed, new ActivationStepErrorHandler(ResultCode.Hybrid_SameLicenseIsActive));
        }
        else
        {
            // The reference waits for the license to get an owner only when the thank page also
            // supplied an email.
            var codeLicenseReference = new CodeLicenseReference(ExecutionContext.ThankPageInfo.Value.ActivationCode, ActivationStringSource.RegularProduct)
            {
                WaitLicenseHasOwner = !string.IsNullOrEmpty(ExecutionContext.ThankPageInfo.Value.Email)
            };
            Execute(codeLicenseReference);
        }
    }
}
