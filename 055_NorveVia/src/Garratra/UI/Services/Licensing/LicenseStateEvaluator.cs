/*
 * Answers yes/no questions about a LicenseState value: whether code activation, detaching,
 * deanonymizing, waiting for a change or managing the license is offered, and whether expiration,
 * end-of-grace, autorenewal, details or frontline information can be shown. Each predicate is a
 * switch or pattern test over the state. Each one traces its input and result through one shared
 * static tracer and then returns. Nothing is cached between calls, so they can run in any order
 * and repeat freely. Only code-activation eligibility looks beyond the state, reading the
 * anonymous-license flag from the UcpService supplied at construction. Each method classifies
 * states independently, so one state can count as free mode here yet not as expired.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing
{
    /// <summary>
    /// The predicates come in two shapes. Allow-lists name the true states and default to false;
    /// deny-lists name the false states and default to true. These are CanDetachFromLicense,
    /// IsDeviceCountAvailable, CanDeanonymize, IsDetailsInfoAvailable and IsFrontlineInfoAvailable.
    /// Any state not named in a method, including values outside the enum's named members, takes
    /// the discard arm. A newly added state therefore becomes true in every deny-list and false in
    /// every allow-list until each method is revisited.
    /// </summary>
    public sealed class LicenseStateEvaluator
    {
        public LicenseStateEvaluator(UcpService ucpService)
        {
            // The stored service is read only by IsEligibleForCodeActivation, and only for its
            // IsAnonymousLicense flag.
            _ucpService = Guard.EnsureArgumentIsNotNull(ucpService);
        }

        /// <summary>
        /// Returns true for a fixed set of paid, trial, expired and blocked states. It also returns
        /// true for DeviceLimitReached and DetachedFromLicense, but only when the license is
        /// anonymous. For example, DeviceLimitReached with a non-anonymous license fails the first
        /// arm's guard. It is not in the second arm's list either, so it reaches the discard arm
        /// and yields false.
        /// </summary>
        public bool IsEligibleForCodeActivation(LicenseState licenseState)
        {
            // The flag is read before the switch even for states that never use it, so the trace
            // line always records both inputs.
            var isAnonymousLicense = _ucpService.IsAnonymousLicense;
            // The when clause applies to the whole "DeviceLimitReached or DetachedFromLicense"
            // pattern, not just to DetachedFromLicense. Arms are tried top to bottom. A guarded
            // state that fails the guard falls through to the later arms.
            var isEligible = licenseState switch
            {
                LicenseState.DeviceLimitReached
                or LicenseState.DetachedFromLicense when isAnonymousLicense => true,
                LicenseState.FreeLicense
                or LicenseState.XspDoubleLicense
                or LicenseState.BrinenoExpired
                or LicenseState.BrinenoExpiredCanceled
                or LicenseState.BrinenoGrace
                or LicenseState.CommercialExpiresSoon
                or LicenseState.CommercialExpiresSoon2
                or LicenseState.CommercialLimited
                or LicenseState.CommercialExpired
                or LicenseState.CommercialGrace
                or LicenseState.TrialOptOutCommercialGrace
                or LicenseState.TrialOptOutSubscriptionGrace
                or LicenseState.TrialOptOutCommercialExpired
                or LicenseState.TrialOptOutCancelledExpired
                or LicenseState.TrialOptInInvalidExpiration
                or LicenseState.TrialOptIn
                or LicenseState.TrialOptInExpireSoon
                or LicenseState.TrialOptInExpireSoon2
                or LicenseState.TrialOptInExpired
                or LicenseState.TrialOptInGrace
                or LicenseState.Blocked
                or LicenseState.NoLicense => true,
                _ => false,
            };

            // The message joins the two inputs with "or". The logged result still reflects the
            // guarded rule, where anonymity only matters for the two device-limit and detached
            // states.
            _trace.TraceInformation($"Get code activation eligibility for state = {licenseState} or is anonymous license = {isAnonymousLicense}: {isEligible}.");
            return isEligible;
        }

        /// <summary>
        /// Deny-list: only the four listed states block detaching. Every other state, such as
        /// DeviceLimitReached or XspGrace, returns true.
        /// </summary>
        public bool CanDetachFromLicense(LicenseState licenseState)
        {
            var canDetach = licenseState switch
            {
                LicenseState.FreeLicense
                or LicenseState.DetachedFromLicense
                or LicenseState.ActivationInProgress
                or LicenseState.Blocked => false,
                _ => true
            };

            _trace.TraceInformation($"Can detach from license with state = {licenseState}: {canDetach}");
            return canDetach;
        }

        /// <summary>
        /// Deny-list: Transient, FreeLicense, the paused, expired and double-license Xsp states,
        /// and Blocked hide the device count. XspExpiredCanceled and XspGrace are not listed and so
        /// return true.
        /// </summary>
        public bool IsDeviceCountAvailable(LicenseState licenseState)
        {
            var availability = licenseState switch
            {
                LicenseState.Transient
                or LicenseState.FreeLicense
                or LicenseState.XspPaused
                or LicenseState.XspExpired
                or LicenseState.XspDoubleLicense
                or LicenseState.Blocked => false,
                _ => true,
            };

            _trace.TraceInformation($"Get device count availability for state = {licenseState}: {availability}");
            return availability;
        }

        /// <summary>
        /// Deny-list: XspPaused and the grace states of the Xsp, Brineno and commercial families
        /// return false. Other grace states, such as TrialOptInGrace or TrialOptOutCommercialGrace,
        /// are not listed and return true.
        /// </summary>
        public bool CanDeanonymize(LicenseState licenseState)
        {
            var canDeanonymize = licenseState switch
            {
                LicenseState.XspPaused
                or LicenseState.XspGrace
                or LicenseState.XspGraceCanceled
                or LicenseState.BrinenoGrace
                or LicenseState.BrinenoGraceCanceled
                or LicenseState.CommercialGrace => false,
                _ => true,
            };

            _trace.TraceInformation($"Can deanonymize state = {licenseState}: {canDeanonymize}");
            return canDeanonymize;
        }

        /// <summary>
        /// Allow-list of canceled-subscription countdown states, active or expiring commercial
        /// states, active and cancelled trial-opt-out states, and trial-opt-in states before
        /// expiry. No grace or expired state is listed. CommercialGrace, for instance, returns
        /// false here but true from IsEndOfGraceDateAvailable.
        /// </summary>
        public bool IsExpirationDateAvailable(LicenseState licenseState)
        {
            var availability = licenseState switch
            {
                LicenseState.XspSubscriptionCanceledNormal
                or LicenseState.XspSubscriptionCanceledLow
                or LicenseState.XspSubscriptionCanceledBelowLow
                or LicenseState.XspSubscriptionCanceledTomorrow
                or LicenseState.XspSubscriptionCanceledToday
                or LicenseState.BrinenoSubscriptionCanceledNormal
                or LicenseState.BrinenoSubscriptionCanceledLow
                or LicenseState.BrinenoSubscriptionCanceledBelowLow
                or LicenseState.BrinenoSubscriptionCanceledTomorrow
                or LicenseState.BrinenoSubscriptionCanceledToday
                or LicenseState.CommercialActive
                or LicenseState.CommercialExpiresSoon
                or LicenseState.CommercialExpiresSoon2
                or LicenseState.TrialOptOutCommercialActive
                or LicenseState.TrialOptOutCommercialWarning
                or LicenseState.TrialOptOutCommercialCritical
                or LicenseState.TrialOptOutSubscriptionActive
                or LicenseState.TrialOptOutSubscriptionInfo
                or LicenseState.TrialOptOutCancelled
                or LicenseState.TrialOptOutCancelledExpireSoon
                or LicenseState.TrialOptOutCancelledExpireSoon2
                or LicenseState.TrialOptInInvalidExpiration
                or LicenseState.TrialOptIn
                or LicenseState.TrialOptInExpireSoon
                or LicenseState.TrialOptInExpireSoon2 => true,
                _ => false,
            };

            _trace.TraceInformation($"Get expiration date availability for state = {licenseState}: {availability}");
            return availability;
        }

        /// <summary>
        /// Only three grace states expose an end-of-grace date. XspGrace, BrinenoGrace and
        /// TrialOptOutSubscriptionGrace are not among them.
        /// </summary>
        public bool IsEndOfGraceDateAvailable(LicenseState licenseState)
        {
            // TrialOptOutCancelledGrace, XspGraceCanceled and BrinenoGraceCanceled also fall to
            // the discard arm and return false.
            var availability = licenseState switch
            {
                LicenseState.CommercialGrace
                or LicenseState.TrialOptOutCommercialGrace
                or LicenseState.TrialOptInGrace => true,
                _ => false,
            };

            _trace.TraceInformation($"Get end of grace date availability for state = {licenseState}: {availability}");
            return availability;
        }

        /// <summary>
        /// Allow-list covering free, blocked, no-license, Brineno, commercial and all trial states,
        /// plus the Xsp double-license and grace states. The Xsp paused and expired states are
        /// absent, so XspExpired returns false.
        /// </summary>
        public bool CanWaitForLicenseChange(LicenseState licenseState)
        {
            var canWaitForLicenseChange = licenseState switch
            {
                LicenseState.FreeLicense
                or LicenseState.XspDoubleLicense
                or LicenseState.XspGrace
                or LicenseState.XspGraceCanceled
                or LicenseState.BrinenoExpired
                or LicenseState.BrinenoExpiredCanceled
                or LicenseState.BrinenoGrace
                or LicenseState.BrinenoGraceCanceled
                or LicenseState.CommercialExpiresSoon
                or LicenseState.CommercialExpiresSoon2
                or LicenseState.CommercialLimited
                or LicenseState.CommercialExpired
                or LicenseState.CommercialGrace
                or LicenseState.TrialOptOutCommercialActive
                or LicenseState.TrialOptOutCommercialWarning
                or LicenseState.TrialOptOutCommercialCritical
                or LicenseState.TrialOptOutCommercialGrace
                or LicenseState.TrialOptOutSubscriptionActive
                or LicenseState.TrialOptOutSubscriptionInfo
                or LicenseState.TrialOptOutSubscriptionGrace
                or LicenseState.TrialOptOutCancelled
                or LicenseState.TrialOptOutCancelledExpireSoon
                or LicenseState.TrialOptOutCancelledExpireSoon2
                or LicenseState.TrialOptOutCancelledGrace
                or LicenseState.TrialOptOutCommercialExpired
                or LicenseState.TrialOptOutCancelledExpired
                or LicenseState.TrialOptInInvalidExpiration
                or LicenseState.TrialOptIn
                or LicenseState.TrialOptInExpireSoon
                or LicenseState.TrialOptInExpireSoon2
                or LicenseState.TrialOptInExpired
                or LicenseState.TrialOptInGrace
                or LicenseState.Blocked
                or LicenseState.NoLicense => true,
                _ => false,
            };

            _trace.TraceInformation($"Get CanWaitForLicenseChange for state = {licenseState}: {canWaitForLicenseChange}");
            return canWaitForLicenseChange;
        }

        /// <summary>
        /// Accepts exactly the states CanWaitForLicenseChange accepts plus XspPaused, XspExpired
        /// and XspExpiredCanceled. For example, XspPaused returns true here but false from
        /// CanWaitForLicenseChange.
        /// </summary>
        public bool CanManageLicense(LicenseState licenseState)
        {
            var canManageLicense = licenseState switch
            {
                LicenseState.FreeLicense
                or LicenseState.XspPaused
                or LicenseState.XspExpired
                or LicenseState.XspExpiredCanceled
                or LicenseState.XspDoubleLicense
                or LicenseState.XspGrace
                or LicenseState.XspGraceCanceled
                or LicenseState.BrinenoExpired
                or LicenseState.BrinenoExpiredCanceled
                or LicenseState.BrinenoGrace
                or LicenseState.BrinenoGraceCanceled
                or LicenseState.CommercialExpiresSoon
                or LicenseState.CommercialExpiresSoon2
                or LicenseState.CommercialLimited
                or LicenseState.CommercialExpired
                or LicenseState.CommercialGrace
                or LicenseState.TrialOptOutCommercialActive
                or LicenseState.TrialOptOutCommercialWarning
                or LicenseState.TrialOptOutCommercialCritical
                or LicenseState.TrialOptOutCommercialGrace
                or LicenseState.TrialOptOutSubscriptionActive
                or LicenseState.TrialOptOutSubscriptionInfo
                or LicenseState.TrialOptOutSubscriptionGrace
                or LicenseState.TrialOptOutCancelled
                or LicenseState.TrialOptOutCancelledExpireSoon
                or LicenseState.TrialOptOutCancelledExpireSoon2
                or LicenseState.TrialOptOutCancelledGrace
                or LicenseState.TrialOptOutCommercialExpired
                or LicenseState.TrialOptOutCancelledExpired
                or LicenseState.TrialOptInInvalidExpiration
                or LicenseState.TrialOptIn
                or LicenseState.TrialOptInExpireSoon
                or LicenseState.TrialOptInExpireSoon2
                or LicenseState.TrialOptInExpired
                or LicenseState.TrialOptInGrace
                or LicenseState.Blocked
                or LicenseState.NoLicense => true,
                _ => false,
            };

            _trace.TraceInformation($"Can manage license is {canManageLicense}. state = {licenseState}.");
            return canManageLicense;
        }

        /// <summary>
        /// Broader than IsFreeState: both of that method's states appear here too. This list adds
        /// the device-limit, detached, paused or expired Xsp, expired Brineno, expired trial,
        /// Blocked and NoLicense states. CommercialExpired is not listed, so it returns false here
        /// even though IsLicenseExpiredState returns true for it.
        /// </summary>
        public bool IsFreeModeState(LicenseState licenseState)
        {
            var isFreeMode = licenseState switch
            {
                LicenseState.FreeLicense
                or LicenseState.DeviceLimitReached
                or LicenseState.DetachedFromLicense
                or LicenseState.XspPaused
                or LicenseState.XspExpired
                or LicenseState.XspExpiredCanceled
                or LicenseState.XspDoubleLicense
                or LicenseState.BrinenoExpired
                or LicenseState.BrinenoExpiredCanceled
                or LicenseState.CommercialLimited
                or LicenseState.TrialOptOutCommercialExpired
                or LicenseState.TrialOptOutCancelledExpired
                or LicenseState.TrialOptInExpired
                or LicenseState.Blocked
                or LicenseState.NoLicense => true,
                _ => false,
            };

            _trace.TraceInformation($"Is free mode license state = {licenseState}: {isFreeMode}");
            return isFreeMode;
        }

        /// <summary>
        /// Only FreeLicense and CommercialLimited return true. DeviceLimitReached, for instance, is
        /// free mode by IsFreeModeState but false here.
        /// </summary>
        public bool IsFreeState(LicenseState licenseState)
        {
            var isFreeMode = licenseState switch
            {
                LicenseState.FreeLicense
                or LicenseState.CommercialLimited => true,
                _ => false,
            };

            _trace.TraceInformation($"Is free state license = {licenseState}: {isFreeMode}");
            return isFreeMode;
        }

        /// <summary>
        /// Uses an is-pattern instead of a switch, with the same effect: true only for the named
        /// states. Every state it accepts is also accepted by CanWaitForLicenseChange and
        /// CanManageLicense.
        /// </summary>
        public bool IsLicenseExpiredState(LicenseState licenseState)
        {
            // The listed states are Brineno, commercial and trial-opt-out expiry. XspExpired and
            // TrialOptInExpired are not included, although IsFreeModeState treats them as free
            // mode.
            var isExpiredMode = licenseState is
                LicenseState.BrinenoExpired
                or LicenseState.BrinenoExpiredCanceled
                or LicenseState.CommercialExpired
                or LicenseState.TrialOptOutCommercialExpired
                or LicenseState.TrialOptOutCancelledExpired;

            _trace.TraceInformation($"Is expired state license = {licenseState}: {isExpiredMode}");
            return isExpiredMode;
        }

        /// <summary>
        /// Only the two active trial-opt-out subscription states qualify. Both also return true
        /// from IsExpirationDateAvailable, while TrialOptOutSubscriptionGrace returns false from
        /// both.
        /// </summary>
        public bool IsAutorenewalInfoAvailable(LicenseState licenseState)
        {
            var isInfoAvailable = licenseState is
                LicenseState.TrialOptOutSubscriptionActive
                or LicenseState.TrialOptOutSubscriptionInfo;

            _trace.TraceInformation($"Is autorenewal info available for state = {licenseState}: {isInfoAvailable}");
            return isInfoAvailable;
        }

        /// <summary>
        /// Deny-list: among the trial states only TrialOptInExpired hides details. Other expired
        /// states, such as CommercialExpired or TrialOptOutCancelledExpired, return true.
        /// </summary>
        public bool IsDetailsInfoAvailable(LicenseState licenseState)
        {
            var isInfoAvailable = licenseState switch
            {
                LicenseState.Transient
                or LicenseState.FreeLicense
                or LicenseState.ActivationInProgress
                or LicenseState.TrialOptInExpired
                or LicenseState.Blocked => false,
                _ => true
            };

            _trace.TraceInformation($"Is details info available for state = {licenseState}: {isInfoAvailable}");
            return isInfoAvailable;
        }

        /// <summary>
        /// Deny-list: the plain TrialOptIn state is not listed and returns true. Its
        /// invalid-expiration, expiring-soon and expired variants return false. Transient is also
        /// unlisted here, so it returns true, unlike in IsDetailsInfoAvailable.
        /// </summary>
        public bool IsFrontlineInfoAvailable(LicenseState licenseState)
        {
            var isInfoAvailable = licenseState switch
            {
                LicenseState.FreeLicense
                or LicenseState.ActivationInProgress
                or LicenseState.TrialOptInInvalidExpiration
                or LicenseState.TrialOptInExpireSoon
                or LicenseState.TrialOptInExpireSoon2
                or LicenseState.TrialOptInExpired => false,
                _ => true,
            };

            _trace.TraceInformation($"Is frontline info available for state = {licenseState}: {isInfoAvailable}");
            return isInfoAvailable;
        }

        /// <summary>
        /// Set once in the constructor and never reassigned.
        /// </summary>
        private readonly UcpService _ucpService;

        /// <summary>
        /// Static, so every instance writes to the same tracer under the License component. Every
        /// predicate logs one information-level line per call, including the input state and the
        /// computed answer.
        /// </summary>
        private static readonly ComponentTracer _trace = ComponentTracer.Get(TraceComponents.License);
    }
}
