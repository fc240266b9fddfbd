/*
 * Pauses the scenario so the user can confirm which account to connect for an activation code's
 * license. Execute saves the reason, hands the license reference and masked email to the base
 * class, then reports a waiting state with itself as handler. The handler methods resume the
 * scenario by switching user, entering another code, choosing another license or connecting.
 */
using JetBrains.Annotations;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// Input for Execute: the license reference, the masked email and the reason confirmation is being
/// asked.
/// </summary>
internal sealed class ConnectByActivationCodeStepArgs
{
    public required IResolvedLicenseReference LicenseReference { get; init; }
    public required string MaskedEmail { get; init; }
    public required UserAccountConfirmationReason Reason { get; init; }
}

internal sealed class ConnectByActivationCodeStep : BaseConnectByActivationCodeStep, IScenarioStep<ConnectByActivationCodeStepArgs>,
    IHybridActivationConfirmUserAccountHandler
{
    [DotSecondaryBranch]
    public IScenarioStep? SwitchUser { get; set; }

    [DotSecondaryBranch]
    public IScenarioStep? EnterActivationCode { get; set; }

    public IScenarioStep<(IResolvedLicenseReference LicenseReference, string MaskedEmail)>? ChooseOtherLicense { get; set; }

    public void Execute(ConnectByActivationCodeStepArgs args)
    {
        Guard.ArgumentIsNotNull(args, nameof(args));
        // Stored before the state is reported because GetConfirmationReason reads it once the
        // handler is queried; before Execute it is null and that call fails the guard.
        _reason = args.Reason;
        OnExecute(args.LicenseReference, args.MaskedEmail);
        ReportState(HybridLicensingState.WaitingConfirmUcpConnect, this);
    }

    /// <summary>
    /// Runs in the waiting-user state, and the guard throws if no SwitchUser branch was configured.
    /// </summary>
    protected override bool ChangeUser()
    {
        return
            SwitchToWaitingUserState(
                () => Controller.ExecuteStep(Guard.EnsureIsNotNull(SwitchUser, nameof(SwitchUser))));
    }

    /// <summary>
    /// Returns false when no EnterActivationCode branch is configured, leaving the caller to handle
    /// that case.
    /// </summary>
    protected override bool SwitchToEnterActivationCode()
    {
        if(EnterActivationCode != null)
        {
            Controller.ExecuteStep(EnterActivationCode);
            return true;
        }

        return false;
    }
    protected override void OnAgreementRejected() => ChangeUser();

    bool IHybridActivationConfirmUserAccountHandler.GetMaskedEmail([MaybeNullWhen(false)] out string email)
    {
        email = OwnerMaskedEmail;
        return true;
    }

    void IHybridActivationConfirmUserAccountHandler.GetConfirmationReason(
        out UserAccountConfirmationReason reason)
    {
        reason = Guard.EnsureIsNotNull(_reason, nameof(_reason));
    }

    bool IHybridActivationConfirmUserAccountHandler.Connect()
    {
        // Starts disconnecting from the current account within the waiting-user state, passing
        // ReportState and StartRequest for the services to use.
        return SwitchToWaitingUserState(() => Services.StartUcpDisconnect(ExecutionContext, ReportState, StartRequest));
    }

    /// <summary>
    /// Prefers choosing another license when that branch exists and the client is connected, then
    /// falls back to entering a code. With neither available, it returns false.
    /// </summary>
    bool IHybridActivationConfirmUserAccountHandler.NewActivation()
    {
        if(ChooseOtherLicense != null &&
                Services.IsConnectedToUcp())
        {
            Controller.ExecuteStep(
                    ChooseOtherLicense, (LicenseReference, OwnerMaskedEmail));
            return true;
        }

        if(EnterActivationCode != null)
        {
            Controller.ExecuteStep(EnterActivationCode);
            return true;
        }

        Trace.TraceInformation("NewActivation is not available");
        return false;
    }

    bool IHybridActivationConfirmUserAccountHandler.SwitchUser()
    {
        return ChangeUser();
    }

    bool IHybridActivationConfirmUserAccountHandler.ShouldShowBrinenoLiteDisclaimer(out bool isExtended)
    {
        // This step never shows the disclaimer, and it reports the extended variant as false.
        isExtended = false;
        return false;
    }

    private UserAccountConfirmationReason? _reason;
}
