/*
 * Step for when the user chooses to sign in to the license owner's account. Execute passes the
 * resolved license and the owner's masked email to the base OnExecute, then waits for the user.
 * One action disconnects from UCP and starts the base connect request; the other returns to Back.
 * It uses the owner-specific agreement type, returns false from ChangeUser, and sends the
 * activation-code fallback to EnterActivationCode.
 */
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.KLS;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.BL.Activation.Steps;

internal record struct ConnectToShareLicenseOwnerParams(IResolvedLicenseReference ResolvedLicense, string? OwnerMaskedEmail);

/// <summary>
/// Uses when user share license, client does not have any license,
/// and user wants to log in to owner's account
/// </summary>
internal sealed class ConnectToShareLicenseOwnerStep : BaseConnectByActivationCodeStep, IScenarioStep<ConnectToShareLicenseOwnerParams>
{
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep EnterActivationCode { get; set; }

    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep Back { get; set; }

    public void Execute(ConnectToShareLicenseOwnerParams activationParams)
    {
        Guard.ArgumentIsNotNull(activationParams);
        OnExecute(activationParams.ResolvedLicense, activationParams.OwnerMaskedEmail);
        // The first delegate goes ahead with the connection, and the second leads to the Back
        // step.
        SwitchToWaitingUserState(() =>
        {
            // StartRequest is passed as the last callback of the disconnect, so the new connection
            // request is started from that callback rather than alongside the disconnect.
            Services.StartUcpDisconnect(ExecutionContext, ReportState, () => StartRequest());
        }, () => Controller.ExecuteStep(Back));
    }

    /// <inheritdoc />
    protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.LicensingBrinenoEulaAndLicensingBrinenoSlaForLicenseOwner;

    /// <inheritdoc />
    protected override bool ChangeUser()
    {
        return false;
    }

    /// <inheritdoc />
    protected override bool SwitchToEnterActivationCode()
    {
        ((Controller)).ExecuteStep((IScenarioStep)EnterActivationCode);
        return true;
    }
}
