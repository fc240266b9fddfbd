/*
 * Confirms binding a resolved license to the user's account. For a reactivation reference, the
 * step pauses by reporting a waiting state with itself as handler. The handler methods later
 * resume the scenario using the reference stored by Execute. All other references go straight to
 * Confirm.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Guards;
using IActivationInterruptsHandler = NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.IHybridActivationConfirmLicenseBindingToAccountHandler;
using NorveVia.Kis.BL.Common;

namespace NorveVia.Kis.BL.Activation.Steps;

internal sealed class ConfirmLicenseBindingToAccountStep : ScenarioStepBase,
    IScenarioStep<IResolvedLicenseReference>, IActivationInterruptsHandler
{
    /// <summary>
    /// Starts as a none reference so that handler calls arriving before Execute see a non-null
    /// object; Execute replaces it.
    /// </summary>
    private IResolvedLicenseReference _licenseReference = new NoneLicenseReference();

    public required IScenarioStep<IResolvedLicenseReference> Confirm { get; init; }

    public required IScenarioStep<IResolvedLicenseReference> Skip { get; init; }

    [DotSecondaryBranch]
    public required IScenarioStep<IResolvedLicenseReference> SwitchUser { get; init; }

    public void Execute(IResolvedLicenseReference licenseReference)
    {
        Guard.ArgumentIsNotNull(licenseReference, nameof(licenseReference));
        _licenseReference = licenseReference;
        if(_licenseReference.OriginalReference is ReactivationLicenseReference)
        {
            ReportState(HybridLicensingState.WaitingConfirmLicenseBindingToAccount, this);
            return;
        }

        Controller.ExecuteStep(Confirm, _licenseReference);
    }

    /// <summary>
    /// Invoked from the waiting state; it continues with the reference saved by Execute.
    /// </summary>
    bool IActivationInterruptsHandler.Confirm()
    {
        Controller.ExecuteStep(Confirm, _licenseReference);
        return true;
    }

    /// <summary>
    /// Fills the email from the account owner ID and reports success only when the client returns
    /// sOk.
    /// </summary>
    bool IActivationInterruptsHandler.GetEmail(ref string email) =>
        Services.UcpClient.GetUcpOwnerId(ref email) == ResultCode.sOk;

    bool IActivationInterruptsHandler.SwitchUser()
    {
        return
            SwitchToWaitingUserState(
                () => Controller.ExecuteStep(SwitchUser, _licenseReference));
    }

    bool IActivationInterruptsHandler.CanSkip() => IsCanSkip();

    bool IActivationInterruptsHandler.Skip()
    {
        if(!IsCanSkip())
        {
            Trace.TraceInformation($"Skip command is not available");
            return false;
        }

        Controller.ExecuteStep(Skip, _licenseReference);
        return true;
    }

    /// <summary>
    /// Skipping is refused for account-based keys. For example, an account-based license makes both
    /// CanSkip and Skip return false.
    /// </summary>
    private bool IsCanSkip() => Skip != null && !_licenseReference.LicenseInfo.KeyInfo.IsAccountBased;
}
