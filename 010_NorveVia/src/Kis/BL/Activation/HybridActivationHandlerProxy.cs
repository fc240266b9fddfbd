/*
 * Wraps one activation step handler and forwards every call to it, so callers see the same set of
 * handler interfaces while the wrapper adds one rule. Once any gated action reports success, later
 * gated actions on the same wrapper are ignored and logged. Each gated action calls
 * CheckControlTransfering before the target and HandleResult after it, and those two methods are
 * the only place the shared _controlTransferedBy field is read and written. Getters, Can/Should
 * queries and a few actions pass straight through without that gate. The constructor also records
 * a state and an identity number, which IsRedundant compares against a newly offered state and
 * handler.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Guards;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Core.Agreements;
using NorveVia.Platform.NativeInterop.Eka.Bl.Migration;
using Oem = NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.Oem;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using FeatureSet = NorveVia.UI.Core.Agreements.FeatureSet;


namespace NorveVia.Kis.BL.Activation;

/// <summary>
/// One instance implements every handler interface, so it can be passed to any consumer expecting
/// any of them. Each member casts _target to its own interface, so calling a member the wrapped
/// handler does not implement throws InvalidCastException at that call.
/// </summary>
internal sealed class HybridActivationHandlerProxy :
        EkaLikeObject,
        IHybridActivationHandler,
        IHybridActivationErrorHandler,
        IHybridActivationRecoverableErrorHandler,
        IHybridActivationMachineTimeNotSynchronizedHandler,
        IHybridActivationRequiredFormHandler,
        IHybridActivationOptionalFormHandler,
        IHybridActivationSuccessHandler,
        IHybridActivationNoSlotsAvailableHandler,
        IHybridActivationFoundValidLicenseForAnotherProductHandler,
        IHybridActivationAuthenticationRetryHandler,
        IHybridActivationAuthenticationFailedHandler,
        IHybridActivationConfirmUserAccountHandler,
        IHybridActivationLicenseFromOtherAccountHandler,
        IHybridActivationConfirmingHandler,
        IHybridActivationBrinenoAgreementAcceptanceHandler,
        IRejectMandatoryScenarioHandler,
        IHybridActivationNoLicenseHandler,
        IHybridActivationWaitingForActivationCodeHandler,
        IHybridActivationChooseLicenseHandler,
        IHybridActivationWaitingForUcpRegistrationHandler,
        IHybridActivationMigrationHandler,
        IHybridActivationAgreementAcceptanceHandler,
        IHybridActivationSkippableAgreementAcceptanceHandler,
        IHybridActivationActivateTrialPromoHandler,
        IHybridActivationConfirmLicenseBindingToAccountHandler,
        IMigrationCompletedHandler,
        IMigrationConfirmDowngradeHandler,
        IRejectMigrationMandatoryScenarioHandler,
        IMigrationConfirmLicenseForAnotherTierHandler,
        IMigrationConfirmStartForcedHandler,
        IMigrationFailedHandler,
        IMigrationPerformHandler,
        IMigrationPreparingHandler,
        Oem.IOemWelcomeHandler,
        Oem.IOemAcceptNonGdprAgreementsHandler,
        Oem.IOemAcceptGdprAgreementHandler,
        Oem.IOemAcceptGdprSkippableAgreementHandler,
        Oem.IOemAcceptGdprBackNavigatableAgreementHandler,
        IHybridActivationCheckTrialOptOutHandler,
        IHybridActivationPrePaidSubscriptionHandler,
        IHybridActivationWaitingPrePaidSubscriptionHandler,
        IHybridActivationContinueHandler,
        IHybridActivationNoLicensesInAccountHandler,
        IHybridActivationUcpErrorHandler,
        IHybridActivationConfirmLicenseActivationHandler,
        IHybridActivationWaitingLicenseOwnerHandler,
        IHybridActivationConfirmShareLicenseActivationHandler,
        IHybridActivationShareLicenseUnavailableHandler
{
    // Every trace line from this wrapper goes to the "Activation" tracer and starts with "Step"
    // followed by the wrapped handler's text.
    private ComponentTracer Trace { get; } = ComponentTracer.Get("Activation");

    // Used only by IsRedundant, which compares it against a newly offered state.
    private readonly HybridLicensingState _state;
    // Receives every forwarded call. Only this field is null-checked in the constructor.
    private readonly IHybridActivationHandler _target;
    // Computed once in the constructor from state and target. It stays null for every state not
    // listed in GetHandlerIdentity, and a null value makes IsRedundant always return false.
    private readonly int? _identity;

    // Holds the name of the first gated method whose target call returned true, and None while the
    // step still accepts actions. This class never sets it back to None, so once set, the wrapper
    // stays closed for gated calls for its whole life.
    private Option<string> _controlTransferedBy;

    // Only target is guarded. The state is stored as given and is passed into GetHandlerIdentity
    // straight away.
    public HybridActivationHandlerProxy(HybridLicensingState state,
                                        IHybridActivationHandler target)
    {
        // Runs before GetHandlerIdentity, which casts target and may call its GetResult.
        Guard.ArgumentIsNotNull(target);

        _state = state;
        _target = target;
        // For the states listed in GetHandlerIdentity, this calls the target's GetResult now. For
        // those states the target must implement the matching interface, or construction throws.
        _identity = GetHandlerIdentity(state, target);
        _controlTransferedBy = Option<string>.None;
    }

    // Returns true only when the new pair repeats this one exactly: same state, the same handler
    // instance (interface == compares references), no gated action has succeeded yet, and the
    // recomputed identity still matches. For example, a wrapper built for MigrationFailed whose
    // handler returned 5 is redundant for the same state and handler while GetResult still gives
    // 5. It stops being redundant once GetResult gives 7, or after any gated action returned true.
    public bool IsRedundant(HybridLicensingState newState, IHybridActivationHandler newHandler)
    {
        // The && chain short-circuits, so GetHandlerIdentity runs on newHandler only after the
        // cheaper checks pass. It is never reached for states with a null identity.
        return _identity != null
            && _state == newState
            && _target == newHandler
            && !_controlTransferedBy.HasValue
            && _identity == GetHandlerIdentity(newState, newHandler);
    }

    // Any code that prints this wrapper shows the wrapped handler's text, the same text the trace
    // lines use.
    public override string ToString()
    {
        return _target.ToString();
    }

    // Maps a state and handler to a number that tells two steps in the same state apart. Most
    // listed states use the handler's result code, so a changed code gives a changed identity.
    // Each cast assumes the handler implements the interface for that state, and a mismatch throws
    // InvalidCastException.
    public static int? GetHandlerIdentity(HybridLicensingState state, IHybridActivationHandler handler)
    {
        switch (state)
        {
            case HybridLicensingState.ActivationNoLicense:
            case HybridLicensingState.ActivationNoLicenseByServerDecode:
                // Both no-license states read the error handler's int result.
                return ((IHybridActivationErrorHandler)handler).GetResult();
            case HybridLicensingState.UcpRegistrationError:
                // The UcpResultCode is cast to int so it fits the same int? return type as the
                // other cases.
                return (int)((IHybridActivationUcpErrorHandler)handler).GetResult();
            case HybridLicensingState.MachineTimeNotSynchronized:
                // The identity is the state's own enum value, the same for every handler in this
                // state. Redundancy then rests only on the same handler instance and no gated
                // action having succeeded.
                return (int)state;
            case HybridLicensingState.AuthenticationFailed:
            case HybridLicensingState.AuthenticationDbExported:
            case HybridLicensingState.ActivationNoLicenseByServerDecodeFamily:
                // These three states read their number through the authentication-failed
                // interface, not the error interface used above.
                return ((IHybridActivationAuthenticationFailedHandler)handler).GetResult();
            case HybridLicensingState.MigrationFailed:
                return ((IMigrationFailedHandler)handler).GetResult();
            // Any other state gets null, which makes IsRedundant false for it.
            default:
                return null;
        }
    }

    // Gate run before every gated action. The compiler fills method with the calling member's
    // name, so callers pass nothing. It returns false without touching the target once a gated
    // action has already succeeded.
    private bool CheckControlTransfering([CallerMemberName] string method = "")
    {
        if (_controlTransferedBy.HasValue)
        {
            // Logged as an error and not thrown, so a late or repeated call just gets false back.
            Trace.TraceError($"Step {_target}: control has been already transfered by method " +
                             $"{_controlTransferedBy.Value}, method {method} call ignored");
            return false;
        }

        Trace.TraceDebug($"Step {_target}: calling method {method}");

        return true;
    }

    // Records the first successful gated action. A false result leaves the field unset, so the
    // step stays open for another try. For example, if Retry returns false, a later Finish can
    // still run; if Finish returns true, the field holds its name and any further gated call is
    // refused by CheckControlTransfering.
    private bool HandleResult(bool result, [CallerMemberName] string method = "")
    {
        if (result)
        {
            _controlTransferedBy = Option.Some(method);
            Trace.TraceDebug($"Step {_target}: control has been transfered by method {method}");
        }

        return result;
    }

    // The one member that needs no cast, because _target is already typed as this interface.
    ActivationContext IHybridActivationHandler.GetActivationContext()
    {
        return _target.GetActivationContext();
    }

    // The out value and the MaybeNullWhen(false) contract come straight from the target. The proxy
    // neither checks nor replaces the string.
    bool IHybridActivationErrorHandler.GetActivationString([MaybeNullWhen(false)] out string activationString)
    {
        return ((IHybridActivationErrorHandler)_target).GetActivationString(out activationString);
    }

    // Passed by ref, so the target can read the caller's current value and overwrite it.
    bool IHybridActivationErrorHandler.GetActivationStringSource(ref ActivationStringSource activationStringsSource)
    {
        return ((IHybridActivationErrorHandler)_target).GetActivationStringSource(ref activationStringsSource);
    }

    // The same value GetHandlerIdentity reads for the no-license states. Calling it does not
    // affect the gate.
    int IHybridActivationErrorHandler.GetResult()
    {
        return ((IHybridActivationErrorHandler)_target).GetResult();
    }

    bool IHybridActivationErrorHandler.ShouldSwitchToWaitingActivationOnCancel()
    {
        return ((IHybridActivationErrorHandler)_target).ShouldSwitchToWaitingActivationOnCancel();
    }

    // This shows the pattern every gated member follows. With &&, the target is not called when
    // CheckControlTransfering refuses, and the target's bool goes through HandleResult unchanged,
    // closing the step only when it is true.
    bool IHybridActivationErrorHandler.SwitchToWaitingActivation()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationErrorHandler)_target).SwitchToWaitingActivation());
    }

    bool IHybridActivationErrorHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationErrorHandler)_target).SwitchUser());
    }

    // Gated against the same field as every other interface's actions, so a successful retry here
    // also blocks actions reached through other interfaces.
    bool IHybridActivationRecoverableErrorHandler.Retry()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationRecoverableErrorHandler)_target).Retry());
    }

    // Returns the raw code. GetHandlerIdentity casts this value to int for UcpRegistrationError.
    UcpResultCode IHybridActivationUcpErrorHandler.GetResult()
    {
        return ((IHybridActivationUcpErrorHandler)_target).GetResult();
    }

    // A separate explicit implementation from the error handler's SwitchToWaitingActivation. The
    // static type at the call site decides which target method runs, but both share one gate.
    bool IHybridActivationUcpErrorHandler.SwitchToWaitingActivation()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationUcpErrorHandler)_target).SwitchToWaitingActivation());
    }

    // Pure pass-through query with no gate and no logging.
    FamilyLicenseSharingAvailability IHybridActivationShareLicenseUnavailableHandler.GetLicenseSharingAvailability()
    {
        return ((IHybridActivationShareLicenseUnavailableHandler)_target).GetLicenseSharingAvailability();
    }

    // Both time getters return the target's values unchanged. The proxy makes no comparison
    // between local and server time.
    DateTime IHybridActivationMachineTimeNotSynchronizedHandler.GetLocalTime()
    {
        return ((IHybridActivationMachineTimeNotSynchronizedHandler)_target).GetLocalTime();
    }

    DateTime IHybridActivationMachineTimeNotSynchronizedHandler.GetServerTime()
    {
        return ((IHybridActivationMachineTimeNotSynchronizedHandler)_target).GetServerTime();
    }

    // The form bytes come back exactly as the target returns them.
    System.Collections.Generic.IList<byte> IHybridActivationRequiredFormHandler.GetActivationForm()
    {
        return ((IHybridActivationRequiredFormHandler)_target).GetActivationForm();
    }

    // postData is forwarded untouched. A true result closes the step, so a second submit on this
    // wrapper is refused.
    bool IHybridActivationRequiredFormHandler.SubmitFormData(System.Collections.Generic.IList<byte> postData)
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationRequiredFormHandler)_target).SubmitFormData(postData));
    }

    bool IHybridActivationOptionalFormHandler.Skip()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationOptionalFormHandler)_target).Skip());
    }

    // Read-only accessors of the success step, such as this one, stay usable after Finish has
    // closed the step.
    CheckInfo IHybridActivationSuccessHandler.GetLicenseInfo()
    {
        return ((IHybridActivationSuccessHandler)_target).GetLicenseInfo();
    }

    bool IHybridActivationSuccessHandler.Finish()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationSuccessHandler)_target).Finish());
    }

    bool IHybridActivationSuccessHandler.ShouldShowSuccessMessage()
    {
        return ((IHybridActivationSuccessHandler)_target).ShouldShowSuccessMessage();
    }

    Option<RetailToSubscription> IHybridActivationSuccessHandler.GetOptionalSubscriptionContent()
    {
        return ((IHybridActivationSuccessHandler)_target).GetOptionalSubscriptionContent();
    }

    // Not gated. It can run after Finish has closed the step, and a true result does not set
    // _controlTransferedBy, so gated actions are still allowed after it.
    bool IHybridActivationSuccessHandler.SwitchToWaitingActivation()
    {
        return ((IHybridActivationSuccessHandler)_target).SwitchToWaitingActivation();
    }

    // Retry and EnterActivationCode on this step share one gate. Whichever returns true first
    // makes the other return false.
    bool IHybridActivationNoSlotsAvailableHandler.Retry()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationNoSlotsAvailableHandler)_target).Retry());
    }

    // Returns the target's optional value as is. An empty option passes through as empty.
    Option<ExtendLicenseInfo> IHybridActivationNoSlotsAvailableHandler.GetExtendLicenseDevicesInfo()
    {
        return ((IHybridActivationNoSlotsAvailableHandler)_target).GetExtendLicenseDevicesInfo();
    }

    bool IHybridActivationNoSlotsAvailableHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationNoSlotsAvailableHandler)_target).EnterActivationCode());
    }

    // Query only. Its answer does not block or allow EnterActivationCode, which is decided by the
    // gate and the target.
    bool IHybridActivationNoSlotsAvailableHandler.CanEnterActivationCode()
    {
        return ((IHybridActivationNoSlotsAvailableHandler)_target).CanEnterActivationCode();
    }

    CheckInfo IHybridActivationFoundValidLicenseForAnotherProductHandler.GetOtherLicenseInfo()
    {
        return ((IHybridActivationFoundValidLicenseForAnotherProductHandler)_target).GetOtherLicenseInfo();
    }

    // Activating the other tier's license and entering a code are mutually exclusive through the
    // shared gate once either succeeds.
    bool IHybridActivationFoundValidLicenseForAnotherProductHandler.ActivateOtherTierLicense()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationFoundValidLicenseForAnotherProductHandler)_target).ActivateOtherTierLicense());
    }

    bool IHybridActivationFoundValidLicenseForAnotherProductHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationFoundValidLicenseForAnotherProductHandler)_target).EnterActivationCode());
    }

    // The retry handler has its own Retry and SwitchUser, distinct from the same-named members of
    // other interfaces. Each still goes through the single shared gate.
    bool IHybridActivationAuthenticationRetryHandler.Retry()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAuthenticationRetryHandler)_target).Retry());
    }

    bool IHybridActivationAuthenticationRetryHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAuthenticationRetryHandler)_target).SwitchUser());
    }

    bool IHybridActivationAuthenticationFailedHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAuthenticationFailedHandler)_target).SwitchUser());
    }

    // Also the identity source for the three authentication-related states in GetHandlerIdentity.
    int IHybridActivationAuthenticationFailedHandler.GetResult()
    {
        return ((IHybridActivationAuthenticationFailedHandler)_target).GetResult();
    }

    // Gated like SwitchUser, so only one of the two can transfer control from this step.
    bool IHybridActivationAuthenticationFailedHandler.SwitchEnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAuthenticationFailedHandler)_target).SwitchEnterActivationCode());
    }

    // Out value and return come from the target. The MaybeNullWhen(false) attribute carries its
    // contract through to callers.
    bool IHybridActivationConfirmUserAccountHandler.GetMaskedEmail([MaybeNullWhen(false)] out string email)
    {
        return ((IHybridActivationConfirmUserAccountHandler)_target).GetMaskedEmail(out email);
    }

    bool IHybridActivationConfirmUserAccountHandler.Connect()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmUserAccountHandler)_target).Connect());
    }

    bool IHybridActivationConfirmUserAccountHandler.NewActivation()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmUserAccountHandler)_target).NewActivation());
    }

    bool IHybridActivationConfirmUserAccountHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmUserAccountHandler)_target).SwitchUser());
    }

    // A void getter with only an out value. There is no result to record, so it is not gated.
    void IHybridActivationConfirmUserAccountHandler.GetConfirmationReason(out UserAccountConfirmationReason reason)
    {
        ((IHybridActivationConfirmUserAccountHandler)_target).GetConfirmationReason(out reason);
    }

    bool IHybridActivationConfirmUserAccountHandler.ShouldShowBrinenoLiteDisclaimer(out bool isExtended)
    {
        return ((IHybridActivationConfirmUserAccountHandler)_target).ShouldShowBrinenoLiteDisclaimer(out isExtended);
    }

    // Unlike the out-based GetMaskedEmail above, this takes the string by ref and may leave the
    // caller's value as it was.
    bool IHybridActivationLicenseFromOtherAccountHandler.GetMaskedEmail(ref string? maskedEmail)
    {
        return ((IHybridActivationLicenseFromOtherAccountHandler)_target).GetMaskedEmail(ref maskedEmail);
    }

    bool IHybridActivationLicenseFromOtherAccountHandler.TryAnotherCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationLicenseFromOtherAccountHandler)_target).TryAnotherCode());
    }

    // Confirm and Discard share the gate, so after one succeeds the other returns false without
    // reaching the target.
    bool IHybridActivationConfirmingHandler.Confirm()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmingHandler)_target).Confirm());
    }

    bool IHybridActivationConfirmingHandler.Discard()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmingHandler)_target).Discard());
    }

    void IHybridActivationConfirmingHandler.GetConfirmationReason(out ActivationConfirmationReason reason)
    {
        ((IHybridActivationConfirmingHandler)_target).GetConfirmationReason(out reason);
    }

    // Same member names as the confirming handler, but a separate explicit implementation. The
    // interface the caller holds decides which target method is reached.
    bool IHybridActivationConfirmLicenseActivationHandler.Confirm()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmLicenseActivationHandler)_target).Confirm());
    }

    bool IHybridActivationConfirmLicenseActivationHandler.Discard()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmLicenseActivationHandler)_target).Discard());
    }

    CheckInfo IHybridActivationConfirmLicenseActivationHandler.GetLicenseInfo()
    {
        return ((IHybridActivationConfirmLicenseActivationHandler)_target).GetLicenseInfo();
    }

    // Accept and Reject are both gated. A false result from either keeps the step open for the
    // other.
    bool IHybridActivationBrinenoAgreementAcceptanceHandler.Accept()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationBrinenoAgreementAcceptanceHandler)_target).Accept());
    }

    bool IHybridActivationBrinenoAgreementAcceptanceHandler.Reject()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationBrinenoAgreementAcceptanceHandler)_target).Reject());
    }

    BrinenoAgreementType IHybridActivationBrinenoAgreementAcceptanceHandler.GetAgreementType()
    {
        return ((IHybridActivationBrinenoAgreementAcceptanceHandler)_target).GetAgreementType();
    }

    bool IHybridActivationBrinenoAgreementAcceptanceHandler.ShouldShowAgreementIntroduction()
    {
        return ((IHybridActivationBrinenoAgreementAcceptanceHandler)_target).ShouldShowAgreementIntroduction();
    }

    // The tier number is forwarded without any range check.
    uint IHybridActivationBrinenoAgreementAcceptanceHandler.GetTier()
    {
        return ((IHybridActivationBrinenoAgreementAcceptanceHandler)_target).GetTier();
    }

    FeatureSet IHybridActivationBrinenoAgreementAcceptanceHandler.GetFeatureSet()
    {
        return ((IHybridActivationBrinenoAgreementAcceptanceHandler)_target).GetFeatureSet();
    }

    bool IHybridActivationChooseLicenseHandler.CanEnterNewEmail()
    {
        return ((IHybridActivationChooseLicenseHandler)_target).CanEnterNewEmail();
    }

    bool IHybridActivationChooseLicenseHandler.EnterNewEmail()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationChooseLicenseHandler)_target).EnterNewEmail());
    }

    // All three out values are filled by the target. When it returns false, licenses may be null,
    // as the attribute states.
    bool IHybridActivationChooseLicenseHandler.GetLicenses(
        [MaybeNullWhen(false)] out System.Collections.Generic.IList<RequestedLicenseInfo> licenses,
        out bool hasValidBuiltinLicense,
        out Guid? reservedLicenseId)
    {
        return ((IHybridActivationChooseLicenseHandler)_target).GetLicenses(
            out licenses,
            out hasValidBuiltinLicense,
            out reservedLicenseId);
    }

    // The license id is forwarded unchanged, and the target decides whether it is valid.
    bool IHybridActivationChooseLicenseHandler.Activate(Guid licenseId)
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationChooseLicenseHandler)_target).Activate(licenseId));
    }

    bool IHybridActivationChooseLicenseHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationChooseLicenseHandler)_target).EnterActivationCode());
    }

    Option<ExtendApplicationButtonSettings> IHybridActivationChooseLicenseHandler.GetExtendButtonContent(Guid licenseId)
    {
        return ((IHybridActivationChooseLicenseHandler)_target).GetExtendButtonContent(licenseId);
    }

    // Gated, so a refresh that returns true closes this step like any other action, and later
    // Activate calls on this wrapper are refused.
    bool IHybridActivationChooseLicenseHandler.RefreshLicenses()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationChooseLicenseHandler)_target).RefreshLicenses());
    }

    ActivationFlags IHybridActivationWaitingForActivationCodeHandler.GetParameters()
    {
        return ((IHybridActivationWaitingForActivationCodeHandler)_target).GetParameters();
    }

    BackActionType IHybridActivationWaitingForActivationCodeHandler.GetBackActionType()
    {
        return ((IHybridActivationWaitingForActivationCodeHandler)_target).GetBackActionType();
    }

    // May return null, passed through as the target gives it.
    string? IHybridActivationWaitingForActivationCodeHandler.GetUserCode()
    {
        return ((IHybridActivationWaitingForActivationCodeHandler)_target).GetUserCode();
    }

    // By-ref email. The target decides whether to overwrite the caller's value.
    bool IHybridActivationWaitingForActivationCodeHandler.GetEmail(ref string? email)
    {
        return ((IHybridActivationWaitingForActivationCodeHandler)_target).GetEmail(ref email);
    }

    bool IHybridActivationWaitingForActivationCodeHandler.Back()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForActivationCodeHandler)_target).Back());
    }

    // The code or password, which may be null, is forwarded unchanged. A true result closes the
    // step, so a second activation attempt on this wrapper is refused.
    bool IHybridActivationWaitingForActivationCodeHandler.Activate(string? activationCodeOrPassword)
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForActivationCodeHandler)_target).Activate(activationCodeOrPassword));
    }

    bool IHybridActivationWaitingForActivationCodeHandler.ActivateTrial()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForActivationCodeHandler)_target).ActivateTrial());
    }

    // Shares the gate with Back, Activate and ActivateTrial, so only the first of them to succeed
    // takes effect.
    bool IHybridActivationWaitingForActivationCodeHandler.SwitchToWaitingForUcpRegistering()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForActivationCodeHandler)_target).SwitchToWaitingForUcpRegistering());
    }

    // A pure parameter getter, usable at any time.
    UcpRegistrationParameters IHybridActivationWaitingForUcpRegistrationHandler.GetParameters()
    {
        return ((IHybridActivationWaitingForUcpRegistrationHandler)_target).GetParameters();
    }

    bool IHybridActivationWaitingForUcpRegistrationHandler.Confirm()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForUcpRegistrationHandler)_target).Confirm());
    }

    bool IHybridActivationWaitingForUcpRegistrationHandler.Back()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForUcpRegistrationHandler)_target).Back());
    }

    bool IHybridActivationWaitingForUcpRegistrationHandler.Skip()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForUcpRegistrationHandler)_target).Skip());
    }

    // SkipError and Skip are separate target methods, but both close the step on success.
    bool IHybridActivationWaitingForUcpRegistrationHandler.SkipError()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForUcpRegistrationHandler)_target).SkipError());
    }

    bool IHybridActivationWaitingForUcpRegistrationHandler.SwitchToWaitingActivation()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForUcpRegistrationHandler)_target).SwitchToWaitingActivation());
    }

    // Finish is the last of six gated actions on this step. All six compete for the one gate.
    bool IHybridActivationWaitingForUcpRegistrationHandler.Finish()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingForUcpRegistrationHandler)_target).Finish());
    }

    // The only member of the migration handler interface, and a plain pass-through.
    CheckInfo IHybridActivationMigrationHandler.GetLicenseInfo()
    {
        return ((IHybridActivationMigrationHandler)_target).GetLicenseInfo();
    }

    // Agreement path out value as given by the target. It may be null when false is returned.
    bool IHybridActivationAgreementAcceptanceHandler.GetAgreementPath([MaybeNullWhen(false)] out string agreementPath)
    {
        return ((IHybridActivationAgreementAcceptanceHandler)_target).GetAgreementPath(out agreementPath);
    }

    bool IHybridActivationAgreementAcceptanceHandler.Accept()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAgreementAcceptanceHandler)_target).Accept());
    }

    // Query only. A false answer does not stop Back from being called; the gate and the target
    // decide the result.
    bool IHybridActivationAgreementAcceptanceHandler.CanBack()
    {
        return ((IHybridActivationAgreementAcceptanceHandler)_target).CanBack();
    }

    bool IHybridActivationAgreementAcceptanceHandler.Back()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAgreementAcceptanceHandler)_target).Back());
    }

    // Gated like Accept and Back, so only one of Accept, Back, Leave or RejectMigration can
    // transfer control.
    bool IHybridActivationAgreementAcceptanceHandler.Leave()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAgreementAcceptanceHandler)_target).Leave());
    }

    bool IHybridActivationSkippableAgreementAcceptanceHandler.CanSkip()
    {
        return ((IHybridActivationSkippableAgreementAcceptanceHandler)_target).CanSkip();
    }

    // The skippable interface adds its own Skip, which goes through the same shared gate.
    bool IHybridActivationSkippableAgreementAcceptanceHandler.Skip()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationSkippableAgreementAcceptanceHandler)_target).Skip());
    }

    // The list comes back as the target returns it, with no copying here.
    System.Collections.Generic.IList<uint> IHybridActivationActivateTrialPromoHandler.GetTrialTiers()
    {
        return ((IHybridActivationActivateTrialPromoHandler)_target).GetTrialTiers();
    }

    System.Collections.Generic.IList<uint> IHybridActivationActivateTrialPromoHandler.GetDefaultPromoTiers()
    {
        return ((IHybridActivationActivateTrialPromoHandler)_target).GetDefaultPromoTiers();
    }

    // The tier is forwarded as given. On success, no other trial or activation choice on this step
    // can run.
    bool IHybridActivationActivateTrialPromoHandler.ActivateTrialTier(uint trial_tier)
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationActivateTrialPromoHandler)_target).ActivateTrialTier(trial_tier));
    }

    // A separate target action from ActivateTrialTier, gated the same way.
    bool IHybridActivationActivateTrialPromoHandler.ExecuteWaitTrialOptOut(uint trial_tier)
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationActivateTrialPromoHandler)_target).ExecuteWaitTrialOptOut(trial_tier));
    }

    Option<TryTierButton> IHybridActivationActivateTrialPromoHandler.GetTrialOptOutContent(uint trialTier)
    {
        return ((IHybridActivationActivateTrialPromoHandler)_target).GetTrialOptOutContent(trialTier);
    }

    // The optional settings come back unchanged, with an empty option when the target has none.
    Option<FrwTrialOfferSettings> IHybridActivationActivateTrialPromoHandler.GetFrwTrialOfferSettings()
    {
        return ((IHybridActivationActivateTrialPromoHandler)_target).GetFrwTrialOfferSettings();
    }

    bool IHybridActivationActivateTrialPromoHandler.ActivateFree()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationActivateTrialPromoHandler)_target).ActivateFree());
    }

    // SignIn, ActivateFree and EnterActivationCode all compete for the same gate.
    bool IHybridActivationActivateTrialPromoHandler.SignIn()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationActivateTrialPromoHandler)_target).SignIn());
    }

    bool IHybridActivationActivateTrialPromoHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationActivateTrialPromoHandler)_target).EnterActivationCode());
    }

    bool IHybridActivationActivateTrialPromoHandler.CanSkip()
    {
        return ((IHybridActivationActivateTrialPromoHandler)_target).CanSkip();
    }

    // By-ref email, forwarded as with the other GetEmail members.
    bool IHybridActivationConfirmLicenseBindingToAccountHandler.GetEmail(ref string? email)
    {
        return ((IHybridActivationConfirmLicenseBindingToAccountHandler)_target).GetEmail(ref email);
    }

    bool IHybridActivationConfirmLicenseBindingToAccountHandler.Confirm()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmLicenseBindingToAccountHandler)_target).Confirm());
    }

    bool IHybridActivationConfirmLicenseBindingToAccountHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmLicenseBindingToAccountHandler)_target).SwitchUser());
    }

    bool IHybridActivationConfirmLicenseBindingToAccountHandler.CanSkip()
    {
        return ((IHybridActivationConfirmLicenseBindingToAccountHandler)_target).CanSkip();
    }

    // Skip is gated, while CanSkip above is only a query.
    bool IHybridActivationConfirmLicenseBindingToAccountHandler.Skip()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmLicenseBindingToAccountHandler)_target).Skip());
    }

    // None of the migration-completed members go through the gate. They stay callable after a
    // gated action, and their true results never close the step.
    bool IMigrationCompletedHandler.RemoveFakeUi()
    {
        return ((IMigrationCompletedHandler)_target).RemoveFakeUi();
    }

    bool IMigrationCompletedHandler.FinishMigration()
    {
        return ((IMigrationCompletedHandler)_target).FinishMigration();
    }

    System.Collections.Generic.IList<MigrationAgreement> IMigrationCompletedHandler.GetChangedAcceptedAgreements()
    {
        return ((IMigrationCompletedHandler)_target).GetChangedAcceptedAgreements();
    }

    System.Collections.Generic.IEnumerable<ProductToInstall> IMigrationCompletedHandler.GetAvailableProductsToInstall()
    {
        return ((IMigrationCompletedHandler)_target).GetAvailableProductsToInstall();
    }

    // The product and flag are forwarded unchanged, and the result is not recorded.
    bool IMigrationCompletedHandler.SelectProductToInstall(ProductToInstall productToInstall, bool needToInstall)
    {
        return ((IMigrationCompletedHandler)_target).SelectProductToInstall(productToInstall, needToInstall);
    }

    // A read-only getter of the target's key type before migration.
    KeyType IMigrationCompletedHandler.GetKeyTypeBeforeMigration()
    {
        return ((IMigrationCompletedHandler)_target).GetKeyTypeBeforeMigration();
    }

    Option<RetailToSubscription> IMigrationCompletedHandler.GetOptionalSubscriptionContent()
    {
        return ((IMigrationCompletedHandler)_target).GetOptionalSubscriptionContent();
    }

    // Confirm and reject downgrade are gated against each other through the shared field.
    bool IMigrationConfirmDowngradeHandler.ConfirmDowngrade()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationConfirmDowngradeHandler)_target).ConfirmDowngrade());
    }

    bool IMigrationConfirmDowngradeHandler.RejectDowngrade()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationConfirmDowngradeHandler)_target).RejectDowngrade());
    }

    // Query only, with no gate.
    bool IRejectMandatoryScenarioHandler.IsMandatoryScenario()
    {
        return ((IRejectMandatoryScenarioHandler)_target).IsMandatoryScenario();
    }

    // StartMigration exists on two interfaces. This one and the forced-start one below are
    // separate explicit implementations reaching different target methods.
    bool IMigrationConfirmLicenseForAnotherTierHandler.StartMigration()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationConfirmLicenseForAnotherTierHandler)_target).StartMigration());
    }

    bool IMigrationConfirmLicenseForAnotherTierHandler.RejectMigration()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationConfirmLicenseForAnotherTierHandler)_target).RejectMigration());
    }

    bool IMigrationConfirmStartForcedHandler.StartMigration()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationConfirmStartForcedHandler)_target).StartMigration());
    }

    // A plain getter of the target's license type.
    KeyType IMigrationConfirmStartForcedHandler.GetTargetLicenseType()
    {
        return ((IMigrationConfirmStartForcedHandler)_target).GetTargetLicenseType();
    }

    bool IMigrationConfirmStartForcedHandler.RejectMigration()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationConfirmStartForcedHandler)_target).RejectMigration());
    }

    // Query only. RejectMigration itself is still gated.
    bool IMigrationConfirmStartForcedHandler.CanRejectMigration()
    {
        return ((IMigrationConfirmStartForcedHandler)_target).CanRejectMigration();
    }

    bool IHybridActivationAgreementAcceptanceHandler.CanRejectMigration()
    {
        return ((IHybridActivationAgreementAcceptanceHandler)_target).CanRejectMigration();
    }

    // The agreement-acceptance form of RejectMigration shares the gate with Accept, Back and Leave
    // on the same interface.
    bool IHybridActivationAgreementAcceptanceHandler.RejectMigration()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationAgreementAcceptanceHandler)_target).RejectMigration());
    }

    // The identity source for MigrationFailed in GetHandlerIdentity.
    int IMigrationFailedHandler.GetResult()
    {
        return ((IMigrationFailedHandler)_target).GetResult();
    }

    // Not gated, unlike most actions. A true result does not close the step.
    bool IMigrationFailedHandler.FinishMigration()
    {
        return ((IMigrationFailedHandler)_target).FinishMigration();
    }

    // The process id is forwarded unchanged to the target.
    bool IMigrationPerformHandler.RestartProduct(int fakeUiPid)
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationPerformHandler)_target).RestartProduct(fakeUiPid));
    }

    // Gated. After a successful switch, other gated calls on this wrapper are refused.
    bool IMigrationPreparingHandler.SwitchToSilentMode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IMigrationPreparingHandler)_target).SwitchToSilentMode());
    }

    // Query only, with no gate.
    bool IMigrationConfirmLicenseForAnotherTierHandler.IsEnteredActivationCodeActivation()
    {
        return ((IMigrationConfirmLicenseForAnotherTierHandler)_target).IsEnteredActivationCodeActivation();
    }

    // Both mandatory-scenario getters are plain pass-throughs.
    string IRejectMigrationMandatoryScenarioHandler.GetTargetProductName()
    {
        return ((IRejectMigrationMandatoryScenarioHandler)_target).GetTargetProductName();
    }

    uint IRejectMigrationMandatoryScenarioHandler.GetTargetTierId()
    {
        return ((IRejectMigrationMandatoryScenarioHandler)_target).GetTargetTierId();
    }

    // Continue and Update are the two gated actions of the welcome step. Only the first to succeed
    // takes effect.
    bool Oem.IOemWelcomeHandler.Continue()
    {
        return CheckControlTransfering() &&
               HandleResult(((Oem.IOemWelcomeHandler)_target).Continue());
    }

    bool Oem.IOemWelcomeHandler.CanUpdate()
    {
        return ((Oem.IOemWelcomeHandler)_target).CanUpdate();
    }

    bool Oem.IOemWelcomeHandler.Update()
    {
        return CheckControlTransfering() &&
               HandleResult(((Oem.IOemWelcomeHandler)_target).Update());
    }

    // Returns the target's sequence without enumerating it, so any deferred work happens when the
    // caller iterates.
    System.Collections.Generic.IEnumerable<AgreementType> Oem.IOemAcceptNonGdprAgreementsHandler.GetAgreementsForAccept()
    {
        return ((Oem.IOemAcceptNonGdprAgreementsHandler)_target).GetAgreementsForAccept();
    }

    // The caller's sequence reaches the target as is. On success, later agreement actions on this
    // wrapper are refused.
    bool Oem.IOemAcceptNonGdprAgreementsHandler.AcceptAgreements(System.Collections.Generic.IEnumerable<AgreementType> agreements)
    {
        return CheckControlTransfering() &&
               HandleResult(((Oem.IOemAcceptNonGdprAgreementsHandler)_target).AcceptAgreements(agreements));
    }

    // Each of the three agreement interfaces adds its own gated action, all sharing one gate.
    bool Oem.IOemAcceptGdprAgreementHandler.Accept()
    {
        return CheckControlTransfering() &&
               HandleResult(((Oem.IOemAcceptGdprAgreementHandler)_target).Accept());
    }

    bool Oem.IOemAcceptGdprSkippableAgreementHandler.Skip()
    {
        return CheckControlTransfering() &&
               HandleResult(((Oem.IOemAcceptGdprSkippableAgreementHandler)_target).Skip());
    }

    bool Oem.IOemAcceptGdprBackNavigatableAgreementHandler.CanBack()
    {
        return ((Oem.IOemAcceptGdprBackNavigatableAgreementHandler)_target).CanBack();
    }

    // Gated, while CanBack above is only a query.
    bool Oem.IOemAcceptGdprBackNavigatableAgreementHandler.Back()
    {
        return CheckControlTransfering() &&
               HandleResult(((Oem.IOemAcceptGdprBackNavigatableAgreementHandler)_target).Back());
    }

    // Check, SwitchUser and UseFree compete for the same gate on this step.
    bool IHybridActivationCheckTrialOptOutHandler.Check()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationCheckTrialOptOutHandler)_target).Check());
    }

    bool IHybridActivationCheckTrialOptOutHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationCheckTrialOptOutHandler)_target).SwitchUser());
    }

    bool IHybridActivationCheckTrialOptOutHandler.GetEmail(ref string? email)
    {
        return ((IHybridActivationCheckTrialOptOutHandler)_target).GetEmail(ref email);
    }

    bool IHybridActivationCheckTrialOptOutHandler.UseFree()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationCheckTrialOptOutHandler)_target).UseFree());
    }

    // Query only. UseFree is decided by the gate and the target.
    bool IHybridActivationCheckTrialOptOutHandler.CanUseFree()
    {
        return ((IHybridActivationCheckTrialOptOutHandler)_target).CanUseFree();
    }

    bool IHybridActivationPrePaidSubscriptionHandler.Activate()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationPrePaidSubscriptionHandler)_target).Activate());
    }

    bool IHybridActivationPrePaidSubscriptionHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationPrePaidSubscriptionHandler)_target).EnterActivationCode());
    }

    // Gated even though it reads like a query, so a true result closes the step.
    bool IHybridActivationPrePaidSubscriptionHandler.HaveAlreadyEntered()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationPrePaidSubscriptionHandler)_target).HaveAlreadyEntered());
    }

    // A plain getter, still usable after control has passed.
    CheckInfo IHybridActivationPrePaidSubscriptionHandler.GetLicenseInfo()
    {
        return ((IHybridActivationPrePaidSubscriptionHandler)_target).GetLicenseInfo();
    }

    bool IHybridActivationWaitingPrePaidSubscriptionHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingPrePaidSubscriptionHandler)_target).EnterActivationCode());
    }

    // Retry and EnterActivationCode on the waiting step share the gate.
    bool IHybridActivationWaitingPrePaidSubscriptionHandler.Retry()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingPrePaidSubscriptionHandler)_target).Retry());
    }

    // Separate from the welcome handler's Continue. Both use the same gate.
    bool IHybridActivationContinueHandler.Continue()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationContinueHandler)_target).Continue());
    }

    // TryForFree, SwitchUser and EnterActivationCode are the three gated actions of this step.
    bool IHybridActivationNoLicensesInAccountHandler.TryForFree()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationNoLicensesInAccountHandler)_target).TryForFree());
    }

    bool IHybridActivationNoLicensesInAccountHandler.SwitchUser()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationNoLicensesInAccountHandler)_target).SwitchUser());
    }

    bool IHybridActivationNoLicensesInAccountHandler.EnterActivationCode()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationNoLicensesInAccountHandler)_target).EnterActivationCode());
    }

    bool IHybridActivationNoLicensesInAccountHandler.GetEmail(ref string? email)
    {
        return ((IHybridActivationNoLicensesInAccountHandler)_target).GetEmail(ref email);
    }

    // Query only.
    bool IHybridActivationNoLicensesInAccountHandler.CanTryForFree()
    {
        return ((IHybridActivationNoLicensesInAccountHandler)_target).CanTryForFree();
    }

    // The only action of the waiting-for-owner step. Once it returns true, further retries on this
    // wrapper are refused.
    bool IHybridActivationWaitingLicenseOwnerHandler.Retry()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationWaitingLicenseOwnerHandler)_target).Retry());
    }

    // The three getters of the share step pass through without a gate.
    bool IHybridActivationConfirmShareLicenseActivationHandler.CanShareLicense()
    {
        return ((IHybridActivationConfirmShareLicenseActivationHandler)_target).CanShareLicense();
    }

    string IHybridActivationConfirmShareLicenseActivationHandler.GetLicenseOwnerEmail()
    {
        return ((IHybridActivationConfirmShareLicenseActivationHandler)_target).GetLicenseOwnerEmail();
    }

    string IHybridActivationConfirmShareLicenseActivationHandler.GetLicenseTokenId()
    {
        return ((IHybridActivationConfirmShareLicenseActivationHandler)_target).GetLicenseTokenId();
    }

    // ConnectToLicenseOwner and UseSubAccount are gated against each other, so only one of them
    // can succeed on this wrapper.
    bool IHybridActivationConfirmShareLicenseActivationHandler.ConnectToLicenseOwner()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmShareLicenseActivationHandler)_target).ConnectToLicenseOwner());
    }

    bool IHybridActivationConfirmShareLicenseActivationHandler.UseSubAccount()
    {
        return CheckControlTransfering() &&
               HandleResult(((IHybridActivationConfirmShareLicenseActivationHandler)_target).UseSubAccount());
    }
}
