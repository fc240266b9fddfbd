/*
 * A UCP license request step that, when canceled, starts a UCP disconnect unless a license was
 * installed, activation is switching with stored state, or activation was acquired, and that turns
 * non-recoverable errors into a prompt offering to switch the user.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class SelectOtherLicenseDecessionStep :
    RequestUcpLicensesStepBase
{
    /// <inheritdoc />
    public override void OnCancelled()
    {
        base.OnCancelled();

        if (ExecutionContext.CancellationReason.NotIn(
                CancellationReason.LicenseInstalled,
                CancellationReason.SwitchActivationWithStateStore) &&
            !ExecutionContext.IsActivationAcquired)
        {
            // Make sure, the UCP disconnected
            Services.StartUcpDisconnect(ExecutionContext, static (_, _) => { }, static () => { });
        }
    }

    protected override void ReportError(int result)
    {
        if (Utils.IsRecoverableError(result))
        {
            base.ReportError(result);
            return;
        }

        Trace.TraceError($"UCP returned error {result:X}, executing {nameof(SwitchUser)}");
        // Approving runs SwitchUser; declining falls back to the base error report.
        SwitchToWaitingUserState(
            onApproveSwitch: () => Controller.ExecuteStep(Guard.EnsureIsNotNull(SwitchUser)),
            onNotApproveSwitch: () => base.ReportError(result));
    }
}
