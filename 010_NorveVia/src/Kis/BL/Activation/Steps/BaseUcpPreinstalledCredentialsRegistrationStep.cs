/*
 * Connects to UCP with a registration saved for a preinstalled license, and routes to
 * RegistrationComplete, RegistrationUnavailable or SwitchUser depending on the outcome. Execute
 * stores the license option. If already connected it discards the registration; otherwise it asks
 * the subclass to find one and keeps its account id, or falls back when none exists. In this class
 * the request is started from the confirm-user-account handler's Connect, and StartRequestImpl
 * then subscribes to UCP events and calls the subclass's StartRegistration. A connection event
 * completes the step. Every discard goes through CallDiscardRegistration, which also clears the
 * automatic-connection flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Presentation.Ucp;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Resources;

namespace NorveVia.Kis.BL.Activation.Steps;

abstract class BaseUcpPreinstalledCredentialsRegistrationStep : BaseUcpConnectionStep,
    IScenarioStep<Option<ILicenseReference>>, IHybridActivationConfirmUserAccountHandler
{
    public void Execute(Option<ILicenseReference> preinstalledLicense)
    {
        Guard.ArgumentIsNotNull(preinstalledLicense);
        
        PreinstalledLicense = preinstalledLicense;
        
        if (Services.IsConnectedToUcp())
        {
            Trace.TraceInformation("Already connected to UCP, skip automatic registration search");

            // When a connection already exists, the saved registration is discarded and the step
            // completes at once.
            CallDiscardRegistration(DiscardRegistrationReason.AlreadyConnected, RegistrationComplete);
            return;
        }

        if (FindRegistration(out var id))
        {
            AccountId = id;
        }
        else
        {
            Trace.TraceInformation("No UCP automatic registration account found");

            Controller.ExecuteStep(RegistrationUnavailable, PreinstalledLicense);
        }
    }

    /// <summary>
    /// Step transition in case when I already connected to UCP with license in preinstalled file.
    /// </summary>
    public IScenarioStep<Option<ILicenseReference>> RegistrationComplete { get; set; } = new NoneScenarioStep<Option<ILicenseReference>>();

    /// <summary>
    /// The transitions default to NoneScenarioStep instances, so a scenario may leave them unset.
    /// </summary>
    public IScenarioStep<Option<ILicenseReference>> RegistrationUnavailable { get; set; } = new NoneScenarioStep<Option<ILicenseReference>>();

    [DotSecondaryBranch]
    public IScenarioStep<Option<ILicenseReference>> SwitchUser { get; set; } = new NoneScenarioStep<Option<ILicenseReference>>();

    public override void OnCancelled()
    {
        // Discards only after a connection was attempted; the base cancellation then decides
        // whether to disconnect.
        if (IsConnectionAttempted)
        {
            CallDiscardRegistration(DiscardRegistrationReason.Unknown);
        }

        base.OnCancelled();
    }

    /// <summary>
    /// Looks for a existing ucp registration for preinstalled license. Initializes login and password for <see cref="StartRegistration"/>. Gets automatic registration account.
    /// </summary>
    protected abstract bool FindRegistration([NotNullWhen(true)] out string? accountId);

    /// <summary>
    /// Tries to connect to an existing ucp account.
    /// </summary>
    /// <returns> <see cref="ResultCode.E_SUCCESS"/> if the process was successfully launched. For other codes see <see cref="UcpAccountStatusEvent.OnRegistrationFailedHandler"/>. </returns>
    protected abstract ResultCode StartRegistration();

    /// <summary>
    /// Clears cached credentials if it exists.
    /// </summary>
    protected abstract void DiscardRegistration(DiscardRegistrationReason reason);

    /// <summary>
    /// Holds null until FindRegistration succeeds; GetMaskedEmail guards against reading it unset.
    /// </summary>
    protected string AccountId { get; private set; } = null!;

    protected Option<ILicenseReference> PreinstalledLicense { get; private set; } = Option.None<ILicenseReference>();

    protected override ResultCode StartRequestImpl()
    {
        SubscribeUcpEvents();
        Trace.TraceInformation($"Starting automatic UCP registration with account {AccountId}");

        return StartRegistration();
    }

    protected override void ReportError(int result)
    {
        switch ((UcpResultCode)result)
        {
            // Network failures fall back to the unavailable branch without discarding, so the
            // saved registration is kept.
            case UcpResultCode.CouldntConnect:
            case UcpResultCode.CouldntResolveHost:
                Controller.ExecuteStep(RegistrationUnavailable, PreinstalledLicense);
                return;
            case UcpResultCode.ActivationAlreadyRegistered:
                // Completes step to simulate license acquirement
                Controller.ExecuteStep(RegistrationComplete, PreinstalledLicense);
                return;
            // Rejected credentials are discarded before falling back to the unavailable branch.
            case UcpResultCode.BadCredentials:
            case UcpResultCode.UCP_BANNED_AC_CREDENTIALS:
            case UcpResultCode.UCP_ERROR_WRONG_HASH:
                CallDiscardRegistration(DiscardRegistrationReason.BadCredentials, RegistrationUnavailable);
                return;
        }

        // Other codes discard the registration only when the error is not recoverable; the base
        // handling runs in both cases.
        if (!result.IsRecoverableError())
        {
            CallDiscardRegistration(DiscardRegistrationReason.Unknown);
        }
        base.ReportError(result);
    }

    protected override void OnUcpConnected()
    {
        // Marks the connection as automatic before completing; any later discard resets this flag.
        ExecutionContext.IsUcpConnectedAutomatically = true;
        Controller.ExecuteStep(RegistrationComplete, PreinstalledLicense);
    }

    protected override bool ChangeUser()
    {
        CallDiscardRegistration(DiscardRegistrationReason.Unknown, SwitchUser);
        return true;
    }

    /// <summary>
    /// Returns false, so this step offers no switch to entering an activation code.
    /// </summary>
    protected override bool SwitchToEnterActivationCode() => false;

    protected override void OnAgreementRejected()
    {
        CallDiscardRegistration(DiscardRegistrationReason.Unknown, RegistrationUnavailable);
    }

    private void CallDiscardRegistration(DiscardRegistrationReason reason, IScenarioStep<Option<ILicenseReference>>? step = null)
    {
        Trace.TraceInformation($"Discarding UCP automatic registration for {AccountId} (reason={reason})");

        DiscardRegistration(reason);

        ExecutionContext.IsUcpConnectedAutomatically = false;

        if (step is not null)
        {
            Controller.ExecuteStep(step, PreinstalledLicense);
        }
    }

    bool IHybridActivationConfirmUserAccountHandler.GetMaskedEmail([MaybeNullWhen(false)] out string email)
    {
        // The account id is returned as the masked email, guarded against being unset.
        email = Guard.EnsureIsNotNull(AccountId);
        return true;
    }

    void IHybridActivationConfirmUserAccountHandler.GetConfirmationReason(out UserAccountConfirmationReason reason)
    {
        reason = UserAccountConfirmationReason.UseRegisteredAccount;
    }

    bool IHybridActivationConfirmUserAccountHandler.Connect()
    {
        // Starts the registration request, which subscribes to UCP events and calls
        // StartRegistration.
        StartRequest();
        return true;
    }

    bool IHybridActivationConfirmUserAccountHandler.NewActivation()
    {
        CallDiscardRegistration(DiscardRegistrationReason.Unknown, RegistrationUnavailable);
        return true;
    }

    bool IHybridActivationConfirmUserAccountHandler.SwitchUser()
        => ChangeUser();

    bool IHybridActivationConfirmUserAccountHandler.ShouldShowBrinenoLiteDisclaimer(out bool isExtended)
    {
        // The disclaimer is shown only in a GDPR region. The extended form additionally requires
        // IsNeedExtendedBrinenoLiteAgreement, so outside that region both results are false.
        var shouldShow = Services.ProductEnvironment.IsGdprRegion;

        isExtended = shouldShow && IsNeedExtendedBrinenoLiteAgreement();

        return shouldShow;
    }

    protected enum DiscardRegistrationReason
    {
        Unknown = 0,
        AlreadyConnected,
        BadCredentials,
    }
}
