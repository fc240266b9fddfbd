/*
 * Backs the confirmation screen for activating through a shared-license link token. Execute stores
 * the owner's masked email, the token ID and whether sharing is allowed, then reports
 * ShareLinkTokenFound with itself as handler. The UI reads those values back through the handler
 * and either connects to the owner or uses a subaccount. UseSubAccount picks the current account
 * or a new one based on the UCP connection and the registration confirmation state. Continue
 * reports the same state again.
 */
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.BL.Activation.Steps;

/// <summary>
/// The CanShareLicense flag is combined with the token's own sharing availability before it is
/// stored.
/// </summary>
internal record struct ConfirmShareLicenseActivationParams(ShareLicenseTokenInfo TokenInfo, string? OwnerMaskedEmail, bool CanShareLicense);

/// <summary>
/// Uses when user share license, client does not have any license,
/// and user has confirmed that he has activation code for share license.
/// </summary>
internal sealed class ConfirmShareLicenseActivationStep : ScenarioStepBase,
    IScenarioStep<ConfirmShareLicenseActivationParams>,
    IHybridActivationConfirmShareLicenseActivationHandler,
    IHybridActivationContinueHandler
{
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep NewAccountAsSubaccount { get; set; }
    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep CurrentAccountAsSubaccount { get; set; }

    [SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global", Justification = "creating with collection initializer")]
    public required IScenarioStep ConnectToOwner { get; set; }

    /// <summary>
    /// Filled in by Execute. The getters pass these values through Guard.EnsureIsNotNull, so they
    /// rely on Execute having run first.
    /// </summary>
    private string? _licenseOwner;
    private string? _tokenId;
    private bool _canShareLicense = false;


    public void Execute(ConfirmShareLicenseActivationParams activationParams)
    {
        Guard.ArgumentIsNotNull(activationParams);
        // Both the caller's flag and the token must allow sharing. For example, a caller value of
        // true with UsedPosibleByEmailChange gives false.
        _canShareLicense = activationParams.CanShareLicense && CanShareLicense(activationParams.TokenInfo.TokenData);
        _licenseOwner = activationParams.OwnerMaskedEmail;
        _tokenId = activationParams.TokenInfo.TokenId;
        ReportState(HybridLicensingState.ShareLinkTokenFound, this);
    }

    /// <inheritdoc />
    string IHybridActivationConfirmShareLicenseActivationHandler.GetLicenseOwnerEmail()
    {
        return Guard.EnsureIsNotNull(_licenseOwner);
    }

    /// <inheritdoc />
    string IHybridActivationConfirmShareLicenseActivationHandler.GetLicenseTokenId()
    {
        return Guard.EnsureIsNotNull(_tokenId);
    }

    /// <inheritdoc />
    bool IHybridActivationConfirmShareLicenseActivationHandler.ConnectToLicenseOwner()
    {
        Controller.ExecuteStep(ConnectToOwner);
        return true;
    }

    /// <inheritdoc />
    bool IHybridActivationConfirmShareLicenseActivationHandler.UseSubAccount()
    {
        // Connected and confirmed leads to CurrentAccountAsSubaccount. Connected but unconfirmed
        // waits for the user and then goes to NewAccountAsSubaccount. Not connected goes to
        // NewAccountAsSubaccount at once.
        if (Services.IsConnectedToUcp())
        {
            //recreate subaccount
            if (IsTrustedConnection())
            {
                ((Controller)).ExecuteStep((IScenarioStep)CurrentAccountAsSubaccount);
            }
            else
            {
                // No second action is passed here, only the one that continues to
                // NewAccountAsSubaccount.
                SwitchToWaitingUserState(() => ((Controller)).ExecuteStep((IScenarioStep)NewAccountAsSubaccount), null);
            }
        }
        else
        {
            ((Controller)).ExecuteStep((IScenarioStep)NewAccountAsSubaccount);
        }
        return true;
    }

    private bool CanShareLicense(ShareLicenseTokenDataResponse tokenData)
    {
        // Only the two ByEmailChange values block sharing. Every other value, including any value
        // not listed here, allows it.
        return tokenData.FamilyLicenseSharingAvailability switch
        {
            FamilyLicenseSharingAvailability.NotUsedPosibleByEmailChange => false,
            FamilyLicenseSharingAvailability.UsedPosibleByEmailChange => false,
            _ => true,
        };
    }

    /// <inheritdoc />
    bool IHybridActivationConfirmShareLicenseActivationHandler.CanShareLicense()
    {
        return _canShareLicense;
    }

    /// <inheritdoc />
    bool IHybridActivationContinueHandler.Continue()
    {
        ReportState(HybridLicensingState.ShareLinkTokenFound, this);
        return true;
    }

    /// <summary>
    /// The state starts as NotConfirmed, and a failed GetConfirmationState call counts as not
    /// trusted.
    /// </summary>
    private bool IsTrustedConnection()
    {
        var state = RegistrationConfirmationState.NotConfirmed;
        return Services.UcpClient.GetConfirmationState(ref state) && state == RegistrationConfirmationState.Confirmed;
    }
}
