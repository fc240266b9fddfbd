/*
 * Reports the no-licenses state without in-place activation, with this step as the handler.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class NoTrialOptOutLicenseInAccountTryFreeStep
    : NoTrialOptOutLicenseInAccountStep, IScenarioStep<bool>
{
    private bool _canTryForFree;

    public void Execute(bool canTryForFree)
    {
        _canTryForFree = canTryForFree;

        ReportState(HybridLicensingState.NoLicensesInAccountWithoutInPlace, this);
    }

    /// <summary>
    /// The free option needs both the flag passed to Execute and a wired UseFree step.
    /// </summary>
    protected override bool CanUseFree() => _canTryForFree && base.CanUseFree();
}
