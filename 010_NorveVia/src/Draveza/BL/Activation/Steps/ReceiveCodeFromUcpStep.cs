/*
 * Fetches hybrid activation data from UCP. On sOk it builds a CodeLicenseReference with source
 * Ucp, attaches the signed user binding as its activation signature, records the scenario id, and
 * continues with Received. Any other result goes to Failed.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Kis.BL.Common;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.UcpServices;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ReceiveCodeFromUcpStep : ScenarioStepBase, IScenarioStep
{
    /// <summary>
    /// An unchecked cast is required because the hex literal is larger than int.MaxValue; the
    /// result is cast to int before comparing with it.
    /// </summary>
    private const int ScenarioHasBeenRevokedError = unchecked((int)0x80000051);

    public required IScenarioStep<CodeLicenseReference> Received { get; init; }
    public required IScenarioStep Failed { get; init; }
    
    public void Execute()
    {
        var result = Services.UcpHybridActivation.GetUcpHybridActivationData(out var ucpHybridActivationData);

        if (result == ResultCode.sOk)
        {
            var codeLicense =
                new CodeLicenseReference(ucpHybridActivationData.ActivationCode, ActivationStringSource.Ucp);

            codeLicense.SetActivationSignature(Option.Some(ucpHybridActivationData.SignedUserBinding));
            
            // Recorded in the context before Received runs, so later steps can read it.
            ExecutionContext.ScenarioId = ucpHybridActivationData.ScenarioId;

            Controller.ExecuteStep(Received, codeLicense);
        }
        else
        {
            // Only this result code copies the scenario id and error into the context; other
            // failures go to Failed without setting either.
            if ((int)result == ScenarioHasBeenRevokedError)
            {
                // The out data is read even though the call did not return sOk.
                Trace.TraceDebug($"Scenario is revoked, setting scenarioid = {ucpHybridActivationData.ScenarioId} and cancel it");
                ExecutionContext.ScenarioId = ucpHybridActivationData.ScenarioId;
                ExecutionContext.ActivationError = (int)result;
            }
                
            Trace.TraceDebug($"GetUcpHybridActivationData returned {result}, skipping activation");
            Controller.ExecuteStep(Failed);
        }
    }
}
