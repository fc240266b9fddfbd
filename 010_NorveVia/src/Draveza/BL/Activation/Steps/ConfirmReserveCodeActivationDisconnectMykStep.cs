/*
 * Confirms activation of a reserve code in two stages. After the user confirms, it first removes
 * the active license through the supplied remover, then starts a UCP disconnect. The inherited
 * confirmation continues only after that. Execute unpacks the tuple and runs the base Execute with
 * the resolved reference.
 */
using System;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Activation.Steps;

[UsedImplicitly]
internal class ConfirmReserveCodeActivationDisconnectMykStep : ConfirmReserveCodeActivationStep,
    IScenarioStep<Tuple<ResolvedLicenseReference, IActiveLicenseRemover>>
{
    private IActiveLicenseRemover _remover;

    public void Execute(Tuple<ResolvedLicenseReference, IActiveLicenseRemover> param)
    {
        Guard.ArgumentIsNotNull(param);
        // Stored before the base Execute reports the waiting state, so OnConfirm has the remover
        // when confirmation arrives.
        _remover = param.Item2;
        Execute(param.Item1);
    }

    protected override void OnConfirm()
    {
        // A failed removal is only logged; the disconnect is started regardless.
        var result = _remover.Remove();
        if (result != ResultCode.sOk)
        {
            Trace.TraceError($"Can not delete active license. Error - {result}");
            // non crit
        }

        // base.OnConfirm is handed over as the continuation, so moving on to the Confirm step is
        // left to the disconnect call.
        Services.StartUcpDisconnect(ExecutionContext, ReportState, base.OnConfirm);
    }
}
