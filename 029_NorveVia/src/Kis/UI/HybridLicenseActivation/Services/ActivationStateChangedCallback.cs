/*
 * Routes hybrid license activation state changes to UI-side reactions. It does this by filling, in
 * its constructor, a table that pairs each HybridLicensingState value with a lambda calling a
 * method on the lambda's first argument o. The table, its lookup and the dispatch come from the
 * inherited BaseStateChangeCallback members; this type only registers entries. Callers report a
 * new state together with an IHybridActivationHandler through OnActivationScenarioStateChanged,
 * which hands both to the inherited OnStateChanged and passes back its bool. All registration
 * happens once per instance, and it ends with TraceMissedStates after every state has been mapped
 * or ignored.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    using BL.Contracts.HybridLicensing;
    using BL.Contracts.HybridLicensing.Handlers;

    using NorveVia.UI.Framework.Log;

    using UI.Services;

    using Oem = BL.Contracts.HybridLicensing.Handlers.Oem;

    /// <summary>
    /// The three type arguments name the dispatcher interface, the handler interface that
    /// OnActivationScenarioStateChanged accepts, and the state enum used as the table key. The base
    /// is generic over them, so this class only supplies the activation-specific mappings.
    /// </summary>
    public class ActivationStateChangedCallback : BaseStateChangeCallback
        <IActivationStateChangeDispatcher,
        IHybridActivationHandler,
        HybridLicensingState>, IHybridActivationStateChangedCallback
    {
        /// <summary>
        /// Every mapping is registered here and nowhere else. Adding a new HybridLicensingState
        /// value therefore means adding a MapStateToHandler or IgnoreState call in this body,
        /// before the TraceMissedStates call at the end.
        /// </summary>
        public ActivationStateChangedCallback()
        {
            // Trace is assigned first, so the tracer named Activation is set before any of the
            // inherited registration calls below run.
            Trace = ComponentTracer.Get("Activation");

            // Each entry pairs one state with a lambda that calls a method on o and passes h. The
            // type argument names the handler interface for that entry; progress states like this
            // one use the plain IHybridActivationHandler.
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.Starting,
                (o, h) => o.OnStarting(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.SendingCodeRequest,
                (o, h) => o.OnSendingRequest(h));
            // Method names follow the step rather than the enum member. WaitingForCodeResponse
            // reaches OnReceivingResponse, and StartingActivation below reaches
            // OnSendingSimulationRequest.
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.WaitingForCodeResponse,
                (o, h) => o.OnReceivingResponse(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.StartingActivation,
                (o, h) => o.OnSendingSimulationRequest(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.WaitingForAnalyzeResult,
                (o, h) => o.OnReceivingSimulationResponse(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.RegisteringForm,
                (o, h) => o.OnRegisteringForm(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.UcpConnecting,
                (o, h) => o.OnUcpConnecting(h));
            // Migration states are typed by their own IMigration interfaces, so each such entry
            // names a different handler type from the progress entries around it.
            MapStateToHandler<IMigrationPreparingHandler>(HybridLicensingState.PreparingMigration,
                (o, h) => o.OnPreparingMigration(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.ActivationInProgress,
                (o, h) => o.OnActivating(h));
            MapStateToHandler<IHybridActivationHandler>(HybridLicensingState.IpmUpdateInProgress,
                (o, h) => o.OnIpmUpdate(h));
            MapStateToHandler<IMigrationPerformHandler>(HybridLicensingState.ReadyToMigrationActivation,
                (o, h) => o.OnReadyToMigration(h));
            MapStateToHandler<IMigrationConfirmStartForcedHandler>(HybridLicensingState.ConfirmingStartForcedMigration,
                (o, h) => o.OnConfirmingStartForcedMigration(h));
            MapStateToHandler<IMigrationCompletedHandler>(HybridLicensingState.MigrationCompleted,
                (o, h) => o.OnMigrationCompleted(h));
            MapStateToHandler<IMigrationFailedHandler>(HybridLicensingState.MigrationFailed,
                (o, h) => o.OnMigrationFailed(h));
            // Failure states get dedicated error interfaces. ActivationFailedFatalError and,
            // further down, ActivationFailedCodeIsAlreadyInUse share IHybridActivationErrorHandler
            // but reach different methods, OnFatalError and OnCodeAlreadyUsed.
            MapStateToHandler<IHybridActivationRecoverableErrorHandler>(
                HybridLicensingState.ActivationFailedRecoverableError, (o, h) => o.OnRecoverableError(h));
            MapStateToHandler<IHybridActivationErrorHandler>(HybridLicensingState.ActivationFailedFatalError,
                (o, h) => o.OnFatalError(h));
            MapStateToHandler<IHybridActivationUcpErrorHandler>(HybridLicensingState.ActivationFailedUcpError,
                (o, h) => o.OnUcpError(h));
            MapStateToHandler<IHybridActivationMachineTimeNotSynchronizedHandler>(
                HybridLicensingState.ActivationFailedTimeNotSynchronized,
                (o, h) => o.OnMachineTimeIsNotSynchronized(h));

            // Three states share IHybridActivationAuthenticationFailedHandler:
            // UcpAuthenticationRequired, RequestShareLicenseInfoUcpError and
            // ShareLicenseWithSubaccountUcpError, each routed to its own method on o.
            MapStateToHandler<IHybridActivationAuthenticationFailedHandler>(
                HybridLicensingState.UcpAuthenticationRequired, (o, h) => o.OnUcpAuthenticationFailed(h));
            MapStateToHandler<IHybridActivationAuthenticationFailedHandler>(
                HybridLicensingState.RequestShareLicenseInfoUcpError, (o, h) => o.OnRequestShareLicenseInfoUcpError(h));
            MapStateToHandler<IHybridActivationAuthenticationFailedHandler>(
                HybridLicensingState.ShareLicenseWithSubaccountUcpError,
                (o, h) => o.OnShareLicenseWithSubaccountUcpError(h));
            MapStateToHandler<IHybridActivationDisconnectHandler>(HybridLicensingState.UcpDisconnected,
                (o, h) => o.OnUcpDisconnected(h));
            // One interface, IHybridActivationAuthenticationRetryHandler, covers both
            // UcpConnectionFailedRetryable and ActivationFailedCheckConnectionRetryable, with a
            // separate method for each.
            MapStateToHandler<IHybridActivationAuthenticationRetryHandler>(
                HybridLicensingState.UcpConnectionFailedRetryable, (o, h) => o.OnUcpConnectionFailed(h));
            MapStateToHandler<IHybridActivationAuthenticationRetryHandler>(
                HybridLicensingState.ActivationFailedCheckConnectionRetryable, (o, h) => o.OnUnknownRegion(h));
            MapStateToHandler<IHybridActivationWrongRegionHandler>(HybridLicensingState.ActivationFailedWrongRegion,
                (o, h) => o.OnWrongRegion(h));
            MapStateToHandler<IHybridActivationNoLicenseHandler>(HybridLicensingState.ActivationFailedNoLicense,
                (o, h) => o.OnNoLicense(h));
            MapStateToHandler<IHybridActivationNoSlotsAvailableHandler>(
                HybridLicensingState.ActivationFailedNoSlotsAvailableFor, (o, h) => o.OnNoSlots(h));
            // The code-response timeout uses IHybridActivationRequestRetryHandler, a different
            // interface from the UCP retry entries above.
            MapStateToHandler<IHybridActivationRequestRetryHandler>(
                HybridLicensingState.WaitingForCodeResponseTimeoutError, (o, h) => o.OnCodeResponseTimeout(h));

            MapStateToHandler<IHybridActivationWaitingLicenseOwnerHandler>(
                HybridLicensingState.WaitingLicenseOwnerActionFor, (o, h) => o.OnWaitingLicenseOwner(h));
            // IHybridActivationNoSlotsAvailableHandler is used twice.
            // ActivationFailedNoSlotsAvailableFor reaches OnNoSlots, and this share-license
            // variant reaches OnNoSlotsInShareLicense.
            MapStateToHandler<IHybridActivationNoSlotsAvailableHandler>(
                HybridLicensingState.ShareLicenseActivationFailedNoSlotsAvailableFor, (o, h) => o.OnNoSlotsInShareLicense(h));
            MapStateToHandler<IHybridActivationShareLicenseUnavailableHandler>(
                HybridLicensingState.ActivationFailedShareLicenseIsNotAvailableAnymore,
                (o, h) => o.OnShareLicenseUnavailable(h));
            MapStateToHandler<IHybridActivationConfirmLicenseBindingToAccountHandler>(
                HybridLicensingState.ConfirmLicenseBindingToAccount, (o, h) => o.OnConfirmLicenseBindingToAccount(h));
            MapStateToHandler<IHybridActivationConfirmingHandler>(HybridLicensingState.ConfirmingActivation,
                (o, h) => o.OnConfirmingActivation(h));

            MapStateToHandler<IMigrationConfirmDowngradeHandler>(HybridLicensingState.ConfirmingDowngrade,
                (o, h) => o.OnConfirmingDowngrade(h));
            MapStateToHandler<IMigrationConfirmLicenseForAnotherTierHandler>(
                HybridLicensingState.ConfirmingOtherTierCode, (o, h) => o.OnConfirmingOtherTierCode(h));
            // ConfirmingOtherTierCode and ConfirmTrialPromOptOutLicenseForAnotherTier share
            // IMigrationConfirmLicenseForAnotherTierHandler but call different methods.
            MapStateToHandler<IMigrationConfirmLicenseForAnotherTierHandler>(
                HybridLicensingState.ConfirmTrialPromOptOutLicenseForAnotherTier, (o, h) => o.OnConfirmTrialOptLicenseForAnotherTier(h));

            MapStateToHandler<IHybridActivationLicenseFromOtherAccountHandler>(
                HybridLicensingState.ConfirmAnotherAccountLicense,
                (o, h) => o.OnLicenseFromOtherAccount(h));
            // IHybridActivationConfirmLicenseActivationHandler serves three states:
            // ConfirmOtherProductHasActiveLicense here, then ConfirmLicenseActivation and
            // ConfirmUcpLicenseActivation below.
            MapStateToHandler<IHybridActivationConfirmLicenseActivationHandler>(
                HybridLicensingState.ConfirmOtherProductHasActiveLicense,
                (o, h) => o.OnConfirmOtherProductHasActiveLicense(h));
            MapStateToHandler<IHybridActivationFoundValidLicenseForAnotherProductHandler>(
                HybridLicensingState.FoundValidLicenseForAnotherProduct, (o, h) => o.OnFoundValidLicenseForAnotherProduct(h));
            // UcpAuthenticationCompleted is not mapped as a plain progress step. It reaches
            // OnConfirmUserAccount with IHybridActivationConfirmUserAccountHandler.
            MapStateToHandler<IHybridActivationConfirmUserAccountHandler>(
                HybridLicensingState.UcpAuthenticationCompleted, (o, h) => o.OnConfirmUserAccount(h));
            MapStateToHandler<IHybridActivationConfirmLicenseActivationHandler>(
                HybridLicensingState.ConfirmLicenseActivation, (o, h) => o.OnConfirmLicenseActivation(h));
            MapStateToHandler<IHybridActivationConfirmLicenseActivationHandler>(
                HybridLicensingState.ConfirmUcpLicenseActivation, (o, h) => o.OnConfirmUcpLicenseActivation(h));
            MapStateToHandler<IHybridActivationErrorHandler>(
                HybridLicensingState.ActivationFailedCodeIsAlreadyInUse, (o, h) => o.OnCodeAlreadyUsed(h));
            MapStateToHandler<IHybridActivationConfirmShareLicenseActivationHandler>(
                HybridLicensingState.ConfirmShareLicenseActivation, (o, h) => o.OnConfirmShareLicenseActivation(h));
            // IHybridActivationContinueHandler is shared by ContinueScenario, which calls
            // OnReplaceActiveLicense, and by ShowSignInAfterTrialOptOutPromo further down.
            MapStateToHandler<IHybridActivationContinueHandler>(HybridLicensingState.ContinueScenario,
                (o, h) => o.OnReplaceActiveLicense(h));
            MapStateToHandler<IHybridActivationWaitingForUcpRegistrationHandler>(
                HybridLicensingState.WaitingForUcpRegistration, (o, h) => o.OnWaitingForUcpRegistering(h));
            MapStateToHandler<IHybridActivationRequiredFormHandler>(
                HybridLicensingState.WaitingForCodeResponseWithRequiredForm, (o, h) => o.OnRequiredFormReceived(h));
            MapStateToHandler<IHybridActivationOptionalFormHandler>(
                HybridLicensingState.WaitingForCodeResponseWithOptionalForm, (o, h) => o.OnOptionalFormReceived(h));
            // Agreement screens use two interfaces. EULA, DPDP and Brineno license restrictions
            // use IHybridActivationAgreementAcceptanceHandler, while Brineno integration, KSN and
            // marketing use the skippable variant.
            MapStateToHandler<IHybridActivationAgreementAcceptanceHandler>(
                HybridLicensingState.ShowEulaAgreement, (o, h) => o.OnShowingEulaAgreement(h));
            MapStateToHandler<IHybridActivationAgreementAcceptanceHandler>(
                HybridLicensingState.ShowDpdpAgreement, (o, h) => o.OnShowingDpdpAgreement(h));
            MapStateToHandler<IHybridActivationSkippableAgreementAcceptanceHandler>(
                HybridLicensingState.ShowBrinenoIntegrationAgreement, (o, h) => o.OnShowingBrinenoIntegrationAgreement(h));
            MapStateToHandler<IHybridActivationAgreementAcceptanceHandler>(
                HybridLicensingState.ShowBrinenoLicenseRestrictionsAgreement, (o, h) => o.OnShowingBrinenoLicenseRestrictionsAgreement(h));
            MapStateToHandler<IHybridActivationSkippableAgreementAcceptanceHandler>(
                HybridLicensingState.ShowKsnAgreement, (o, h) => o.OnShowingKsnAgreement(h));
            MapStateToHandler<IHybridActivationSkippableAgreementAcceptanceHandler>(
                HybridLicensingState.ShowMarketingAgreement, (o, h) => o.OnShowingMarketingAgreement(h));
            MapStateToHandler<IHybridActivationActivateTrialPromoHandler>(
                HybridLicensingState.ActivateTrialPromo, (o, h) => o.OnActivateTrialPromo(h));
            // Three Simulate states share IHybridActivationCheckTrialOptOutHandler, each mapped to
            // a separate method.
            MapStateToHandler<IHybridActivationCheckTrialOptOutHandler>(
                HybridLicensingState.SimulateTrialOptOutScenario, (o, h) => o.OnWaitTrialOptOutInAccount(h));
            MapStateToHandler<IHybridActivationCheckTrialOptOutHandler>(
                HybridLicensingState.SimulateOnlyFreeLicensForUserAccount, (o, h) => o.OnOnlyFreeLicenseInAccount(h));
            MapStateToHandler<IHybridActivationContinueHandler>(
                HybridLicensingState.ShowSignInAfterTrialOptOutPromo, (o, h) => o.OnShowingSignInAfterTrialOptOutPromo(h));
            MapStateToHandler<IHybridActivationCheckTrialOptOutHandler>(
                HybridLicensingState.SimulateNoTrialOptOutLicenseInAccount, (o, h) => o.OnNoTrialOptOutLicenseInAccount(h));
            // IHybridActivationWaitingForActivationCodeHandler covers both
            // WaitingForActivationCode and NoLicenseForSwitchTo, each with its own method.
            MapStateToHandler<IHybridActivationWaitingForActivationCodeHandler>(
                HybridLicensingState.WaitingForActivationCode, (o, h) => o.OnWaitingForActivationCode(h));
            MapStateToHandler<IHybridActivationBrinenoAgreementAcceptanceHandler>(
                HybridLicensingState.WaitingForBrinenoAgreementAccepted, (o, h) => o.OnWaitingForBrinenoAgreementAccepted(h));
            // RequestingLicensesForSwitchTo is a progress step and uses the plain
            // IHybridActivationHandler, unlike the other switch-to states.
            MapStateToHandler<IHybridActivationHandler>(
                HybridLicensingState.RequestingLicensesForSwitchTo, (o, h) => o.OnRequestingLicensesForSwitchTo(h));
            MapStateToHandler<IHybridActivationChooseLicenseHandler>(
                HybridLicensingState.ManyLicensesForSwitchTo, (o, h) => o.OnManyLicenses(h));
            MapStateToHandler<IHybridActivationWaitingForActivationCodeHandler>(
                HybridLicensingState.NoLicenseForSwitchTo, (o, h) => o.OnNoLicenseForSwitchTo(h));
            MapStateToHandler<IHybridActivationNoLicensesInAccountHandler>(
                HybridLicensingState.NoLicensesInAccount, (o, h) => o.OnNoLicensesInAccount(h));
            MapStateToHandler<IHybridActivationSuccessHandler>(HybridLicensingState.Completed, (o, h) => o.OnCompleted(h));
            // Canceled uses the overload without a type argument. Its lambda takes only o, and
            // OnCanceled receives no handler.
            MapStateToHandler(
                HybridLicensingState.Canceled, o => o.OnCanceled());
            // OEM pre-activation states use interfaces from the Oem alias namespace. KSN and
            // marketing share the skippable GDPR interface, while DPDP uses a back-navigatable
            // one.
            MapStateToHandler<Oem.IOemWelcomeHandler>(
                HybridLicensingState.PreActivationOemWelcome, (o, h) => o.OnOemWelcome(h));
            MapStateToHandler<Oem.IOemAcceptNonGdprAgreementsHandler>(
                HybridLicensingState.PreActivationOemAcceptNonGdprAgreements, (o, h) => o.OnOemAcceptNonGdprAgreements(h));
            MapStateToHandler<Oem.IOemAcceptGdprAgreementHandler>(
                HybridLicensingState.PreActivationOemAcceptGdprEulaAgreement, (o, h) => o.OnOemAcceptGdprEulaAgreement(h));
            MapStateToHandler<Oem.IOemAcceptGdprBackNavigatableAgreementHandler>(
                HybridLicensingState.PreActivationOemAcceptGdprDpdpAgreement, (o, h) => o.OnOemAcceptGdprDpdpAgreement(h));
            MapStateToHandler<Oem.IOemAcceptGdprSkippableAgreementHandler>(
                HybridLicensingState.PreActivationOemAcceptGdprKsnAgreement, (o, h) => o.OnOemAcceptGdprKsnAgreement(h));
            MapStateToHandler<Oem.IOemAcceptGdprSkippableAgreementHandler>(
                HybridLicensingState.PreActivationOemAcceptGdprMarketingAgreement, (o, h) => o.OnOemAcceptGdprMarketingAgreement(h));
            MapStateToHandler<IHybridActivationPrePaidSubscriptionHandler>(
                HybridLicensingState.ShowPrePaidSubscription, (o, h) => o.OnShowPrePaidSubscription(h));
            // Both pre-paid waiting states share
            // IHybridActivationWaitingPrePaidSubscriptionHandler, with different methods for the
            // catalog and direct-to-catalog cases.
            MapStateToHandler<IHybridActivationWaitingPrePaidSubscriptionHandler>(
                HybridLicensingState.WaitingPreActivationPrePaidCatalog, (o, h) => o.OnWaitingPrePaidHaveEntered(h));
            MapStateToHandler<IHybridActivationWaitingPrePaidSubscriptionHandler>(
                HybridLicensingState.WaitingPreActivationPrePaidDirectToCatalog, (o, h) => o.OnWaitingPrePaidAfterActivate(h));
            // ConfirmLicenseForSamePlatform and Unknown are registered through IgnoreState instead
            // of a mapping, so no lambda is supplied for them.
            IgnoreState(HybridLicensingState.ConfirmLicenseForSamePlatform);
            IgnoreState(HybridLicensingState.Unknown);

            // Called last, after every MapStateToHandler and IgnoreState call, so whatever it
            // checks sees the complete set of registrations. Moving it earlier would leave later
            // entries out of that check.
            TraceMissedStates();
        }

        /// <summary>
        /// Empty body: this class declares no fields of its own, and everything it sets up is the
        /// inherited table built in the constructor.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Entry point for a state change. It passes the state and the caller's handler unchanged
        /// to the inherited OnStateChanged, so the state-to-method routing is the table built
        /// above.
        /// </summary>
        public bool OnActivationScenarioStateChanged(HybridLicensingState state, IHybridActivationHandler handler)
        {
            // The bool from OnStateChanged is returned as is, so what true and false mean is
            // decided there.
            return OnStateChanged(state, handler);
        }
    }
}
