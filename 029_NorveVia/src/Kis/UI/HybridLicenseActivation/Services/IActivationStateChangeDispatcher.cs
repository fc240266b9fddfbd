/*
 * Declares the callbacks through which hybrid license activation reports each state it reaches.
 * The states run from starting and sending requests, through agreements, account checks, errors
 * and migration, to completion or cancellation. Each callback receives a handler whose interface
 * type fixes what can be answered in that state, such as confirming, choosing a license, retrying,
 * continuing or skipping. OnCanceled is the only member that takes no handler. Many states share
 * one handler type, so the method that is called, not the handler type, tells which state was
 * reached.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.Oem;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Services
{
    public interface IActivationStateChangeDispatcher
    {
        /// <summary>
        /// Plain progress states such as starting, sending, receiving, registering, connecting and
        /// activating take the base handler type rather than a specialised one.
        /// </summary>
        void OnStarting(IHybridActivationHandler handler);
        void OnConfirmLicenseBindingToAccount(IHybridActivationConfirmLicenseBindingToAccountHandler handler);
        void OnConfirmingActivation(IHybridActivationConfirmingHandler handler);
        void OnConfirmingDowngrade(IMigrationConfirmDowngradeHandler handler); 
        /// <summary>
        /// This callback shares its handler type with OnConfirmTrialOptLicenseForAnotherTier, so
        /// the two states can only be told apart by which method is called.
        /// </summary>
        void OnConfirmingOtherTierCode(IMigrationConfirmLicenseForAnotherTierHandler handler); 
        void OnConfirmTrialOptLicenseForAnotherTier(IMigrationConfirmLicenseForAnotherTierHandler handler);
        void OnLicenseFromOtherAccount(IHybridActivationLicenseFromOtherAccountHandler handler);
        void OnRequiredFormReceived(IHybridActivationRequiredFormHandler handler); 
        void OnOptionalFormReceived(IHybridActivationOptionalFormHandler handler); 
        void OnSendingRequest(IHybridActivationHandler handler);
        /// <summary>
        /// Simulation requests and responses have their own callbacks, separate from
        /// OnSendingRequest and OnReceivingResponse, but they use the same base handler type.
        /// </summary>
        void OnSendingSimulationRequest(IHybridActivationHandler handler);
        void OnReceivingResponse(IHybridActivationHandler handler);
        void OnReceivingSimulationResponse(IHybridActivationHandler handler);
        void OnRegisteringForm(IHybridActivationHandler handler);
        void OnUcpConnecting(IHybridActivationHandler handler);
        void OnPreparingMigration(IMigrationPreparingHandler handler);
        /// <summary>
        /// Recoverable errors get a dedicated handler type, while fatal errors get the general
        /// error handler.
        /// </summary>
        void OnRecoverableError(IHybridActivationRecoverableErrorHandler handler);
        void OnFatalError(IHybridActivationErrorHandler handler);
        void OnUcpError(IHybridActivationUcpErrorHandler handler);
        void OnMachineTimeIsNotSynchronized(IHybridActivationMachineTimeNotSynchronizedHandler handler);
        void OnCompleted(IHybridActivationSuccessHandler handler);
        void OnCanceled();
        /// <summary>
        /// Three confirmation states share the license-activation confirm handler: another product
        /// holding an active license, a plain activation and a Ucp activation.
        /// </summary>
        void OnConfirmOtherProductHasActiveLicense(IHybridActivationConfirmLicenseActivationHandler handler);
        void OnConfirmLicenseActivation(IHybridActivationConfirmLicenseActivationHandler handler);
        void OnConfirmUcpLicenseActivation(IHybridActivationConfirmLicenseActivationHandler handler);
        void OnActivating(IHybridActivationHandler handler);
        void OnIpmUpdate(IHybridActivationHandler handler);
        void OnCodeResponseTimeout(IHybridActivationRequestRetryHandler handler);
        void OnConfirmUserAccount(IHybridActivationConfirmUserAccountHandler handler); 
        void OnRequestingLicensesForSwitchTo(IHybridActivationHandler handler);
        void OnManyLicenses(IHybridActivationChooseLicenseHandler handler);
        /// <summary>
        /// This uses the same handler type as OnWaitingForActivationCode.
        /// </summary>
        void OnNoLicenseForSwitchTo(IHybridActivationWaitingForActivationCodeHandler handler); 
        void OnMigrationCompleted(IMigrationCompletedHandler handler);
        void OnMigrationFailed(IMigrationFailedHandler handler);
        void OnNoLicense(IHybridActivationNoLicenseHandler handler);
        void OnNoSlots(IHybridActivationNoSlotsAvailableHandler handler);
        void OnWaitingForBrinenoAgreementAccepted(IHybridActivationBrinenoAgreementAcceptanceHandler handler);
        void OnShowingEulaAgreement(IHybridActivationAgreementAcceptanceHandler handler);
        /// <summary>
        /// Eula, Dpdp and BRINENO licence-restriction agreements take a non-skippable handler, unlike
        /// the BRINENO integration, KSN and marketing agreements.
        /// </summary>
        void OnShowingDpdpAgreement(IHybridActivationAgreementAcceptanceHandler handler);
        void OnShowingBrinenoIntegrationAgreement(IHybridActivationSkippableAgreementAcceptanceHandler handler);
        void OnShowingBrinenoLicenseRestrictionsAgreement(IHybridActivationAgreementAcceptanceHandler handler);
        void OnShowingKsnAgreement(IHybridActivationSkippableAgreementAcceptanceHandler handler);
        void OnShowingMarketingAgreement(IHybridActivationSkippableAgreementAcceptanceHandler handler); 
        void OnActivateTrialPromo(IHybridActivationActivateTrialPromoHandler handler);
        /// <summary>
        /// Waiting for an opt-out, finding only a free license and finding no opt-out license all
        /// share the trial opt-out check handler. Signing in after the opt-out promo takes a
        /// continue handler instead.
        /// </summary>
        void OnWaitTrialOptOutInAccount(IHybridActivationCheckTrialOptOutHandler handler);
        void OnOnlyFreeLicenseInAccount(IHybridActivationCheckTrialOptOutHandler handler);
        void OnShowingSignInAfterTrialOptOutPromo(IHybridActivationContinueHandler handler);
        void OnNoTrialOptOutLicenseInAccount(IHybridActivationCheckTrialOptOutHandler handler);
        void OnNoLicensesInAccount(IHybridActivationNoLicensesInAccountHandler handler);
        /// <summary>
        /// Three Ucp failures share the authentication-failed handler type: a failed
        /// authentication, an error sharing a license with a subaccount, and an error requesting
        /// share license info.
        /// </summary>
        void OnUcpAuthenticationFailed(IHybridActivationAuthenticationFailedHandler handler);
        void OnShareLicenseWithSubaccountUcpError(IHybridActivationAuthenticationFailedHandler handler);
        void OnRequestShareLicenseInfoUcpError(IHybridActivationAuthenticationFailedHandler handler);
        void OnUcpDisconnected(IHybridActivationDisconnectHandler handler);
        /// <summary>
        /// A failed connection and an unknown region share the retry handler, while a wrong region
        /// has its own handler type.
        /// </summary>
        void OnUcpConnectionFailed(IHybridActivationAuthenticationRetryHandler handler);
        void OnUnknownRegion(IHybridActivationAuthenticationRetryHandler handler);
        void OnWrongRegion(IHybridActivationWrongRegionHandler handler);
        void OnWaitingForUcpRegistering(IHybridActivationWaitingForUcpRegistrationHandler handler);
        void OnWaitingForActivationCode(IHybridActivationWaitingForActivationCodeHandler handler);
        void OnReadyToMigration(IMigrationPerformHandler handler);
        void OnConfirmingStartForcedMigration(IMigrationConfirmStartForcedHandler handler);
        void OnFoundValidLicenseForAnotherProduct(IHybridActivationFoundValidLicenseForAnotherProductHandler handler);

        // OEM related events
        void OnOemWelcome(IOemWelcomeHandler handler);
        /// <summary>
        /// In the OEM flow, non-GDPR agreements pass through a single handler. The GDPR Eula, Dpdp,
        /// Ksn and marketing agreements each get their own callback. Dpdp takes a back-navigatable
        /// handler type, and Ksn and marketing take a skippable one.
        /// </summary>
        void OnOemAcceptNonGdprAgreements(IOemAcceptNonGdprAgreementsHandler handler);
        void OnOemAcceptGdprEulaAgreement(IOemAcceptGdprAgreementHandler handler);
        void OnOemAcceptGdprDpdpAgreement(IOemAcceptGdprBackNavigatableAgreementHandler handler);
        void OnOemAcceptGdprKsnAgreement(IOemAcceptGdprSkippableAgreementHandler handler);
        void OnOemAcceptGdprMarketingAgreement(IOemAcceptGdprSkippableAgreementHandler handler);

        void OnShowPrePaidSubscription(IHybridActivationPrePaidSubscriptionHandler handler);
        /// <summary>
        /// Both prepaid waiting states share a handler type and differ only in which method is
        /// called.
        /// </summary>
        void OnWaitingPrePaidAfterActivate(IHybridActivationWaitingPrePaidSubscriptionHandler handler);
        void OnWaitingPrePaidHaveEntered(IHybridActivationWaitingPrePaidSubscriptionHandler handler);
        void OnWaitingLicenseOwner(IHybridActivationWaitingLicenseOwnerHandler handler);

        void OnCodeAlreadyUsed(IHybridActivationHandler handler);
        void OnConfirmShareLicenseActivation(IHybridActivationConfirmShareLicenseActivationHandler handler);
        /// <summary>
        /// This uses the same continue handler type as OnShowingSignInAfterTrialOptOutPromo.
        /// </summary>
        void OnReplaceActiveLicense(IHybridActivationContinueHandler handler);

        /// <summary>
        /// This reuses the handler type of OnNoSlots for the case where a shared license has no
        /// free slots.
        /// </summary>
        void OnNoSlotsInShareLicense(IHybridActivationNoSlotsAvailableHandler handler);

        /// <summary>
        /// A shared license being unavailable has its own handler type, distinct from the no-slots
        /// case.
        /// </summary>
        void OnShareLicenseUnavailable(IHybridActivationShareLicenseUnavailableHandler handler);
    }
}
