/*
 * Reads the reserved license info from the portal activation service. Any result other than sOk
 * cancels the whole scenario. On success the activation code becomes a CodeLicenseReference with
 * source PortalReserved and the signed binding as its activation signature, and it is passed to
 * Done.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ReceiveReservedPortalLicenseStep : ScenarioStepBase, IScenarioStep
{
    public required IScenarioStep<CodeLicenseReference> Done { get; init; }
    
    public void Execute()
    {
        var result = Services.ReservedPortalLicenseActivation.GetReservedLicenseInfo(out var reservedLicenseInfo);

        if (result != ResultCode.sOk)
        {
            Trace.TraceError("Incorrect result on scenario starting, cancelling");
            // The return after Cancel keeps the out data from being used after a failed call.
            Controller.Cancel();
            return;
        }

        var activationCode = reservedLicenseInfo.ActivationCode;
        var signedBinding = reservedLicenseInfo.SignedBinding;

        Trace.TraceInformation($"Receive code as reserved from portal: {Utils.GetActivationCodeTrace(activationCode)}");
        
        var codeLicense = new CodeLicenseReference(activationCode, ActivationStringSource.PortalReserved);
        
        codeLicense.SetActivationSignature(Option.Some(signedBinding));

        Controller.ExecuteStep(Done, codeLicense);
    }
}
