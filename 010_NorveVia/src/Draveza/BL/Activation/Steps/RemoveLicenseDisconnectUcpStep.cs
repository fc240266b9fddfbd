/*
 * Asks to revoke the active license; any result other than sOk is treated as a user cancel and
 * completes the scenario. Otherwise it reports Revoking, removes the license through the returned
 * object, and starts a UCP disconnect that forwards states to ReportState and then runs NoLicense.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class RemoveLicenseDisconnectUcpStep : ScenarioStepBase, IScenarioStep
{
    public required IScenarioStep NoLicense { get; set; }
    
    public void Execute()
    {
        var result = Services.AskToRevokeActiveLicense(out var removerObject);

        if (result != ResultCode.sOk)
        {
            // User cancel
            Trace.TraceInformation("User cancel revoke license and disconnect");
            Controller.Complete();
            return;
        }
        
        ReportState(HybridLicensingState.Revoking, this);
        
        Trace.TraceInformation("Start revoke license");
        // Removal runs after Revoking is reported and before the disconnect starts.
        removerObject.Remove();

        Services.StartUcpDisconnect(ExecutionContext, ReportState, () => Controller.ExecuteStep(NoLicense));
    }
}
