/*
 * Turns the active license of one licensing slot into a list of UI hints. GetLicenseHints reads
 * the current license state and picks the primary or slot-specific check record. It returns
 * nothing when no license is present. Otherwise it builds optional hints: subscription licenses
 * get only a state hint, while other licenses get soon-expiration, limit-exceeded and state hints.
 * It drops the empty options and keeps the order in which the hints were yielded.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.Kes.UI.Licensing.ViewModel.Hints
{
    public sealed class KesActiveLicenseHintsProvider : KesLicenseHintsProvider
    {
        /// <summary>
        /// Order matters here: GetLicenseState takes the first entry whose flag is set in the
        /// state, so an earlier entry wins over a later one when several flags are present at once.
        /// </summary>
        private static readonly LicensingState[] LicenseStatesToShowHint = new[]
        {
            LicensingState.Licensing_NfrKey_ActiveNotCommercial,
            LicensingState.Licensing_NotCommercialKey_ActiveNotCommercial,
            LicensingState.Licensing_TrialKey_ActiveTrial,
            LicensingState.IfaceState_TerminalServer_NeedFullKey,
            LicensingState.Licensing_BlackListed_KeyNotActive,
            LicensingState.Licensing_Corrupted_KeyNotActive,
            LicensingState.Licensing_DiscNotFound_KeyNotActive,
            LicensingState.Licensing_Expired_KeyNotActive,
            LicensingState.Licensing_LimitExceeded_KeyNotActive,
            LicensingState.Licensing_NotCommercial_KeyNotActive,
            LicensingState.Licensing_StolenInMws_KeyNotActive,
            LicensingState.NotFound,
            LicensingState.Licensing_Subscription_KeyNotActive,
            LicensingState.Licensing_SubscriptionExpired_KeyNotActive,
            LicensingState.Licensing_SubscriptionOutOfGrace_KeyNotActive,
            LicensingState.Licensing_NotForThisComputer_KeyNotActive,
            LicensingState.Licensing_AnotherApplication_KeyNotActive,
            LicensingState.Licensing_NotForThisOperationalSystem_KeyNotActive
        };

        public KesActiveLicenseHintsProvider(KesLicenseStateProvider licenseStateProvider)
            : base(licenseStateProvider)
        {
        }

        public override IEnumerable<IKesLicenseHint> GetLicenseHints(bool isPrimary, String slotId)
        {
            // The state is read as soon as this method is called, but the hints are built lazily,
            // only when the returned sequence is enumerated.
            var licenseState = LicenseStateProvider.GetLicenseState();
            var checkLicenseInstanceInfo = licenseState.GetCheckLicenseInstanceInfo(isPrimary, slotId);
            var checkInfo = checkLicenseInstanceInfo.ActiveLicenseCheckInfo;
            var licensingState = checkLicenseInstanceInfo.LicensingState;
            // With no license there is nothing to report, so no hint of any kind is produced for
            // the slot.
            if (!checkInfo.HasLicense())
                return Enumerable.Empty<IKesLicenseHint>();

            var licenseHints = checkInfo.IsSubscription() ? GetSubscriptionLicenseHints(checkInfo, licensingState) : GetNonSubscriptionLicenseHints(checkInfo, licensingState);
            // Each source yields an option, so filtering on HasValue keeps only the hints whose
            // conditions matched, in yield order.
            return licenseHints.Where(licenseHint => licenseHint.HasValue).Select(licenseHint => licenseHint.Value);
        }

        private IEnumerable<Option<IKesLicenseHint>> GetNonSubscriptionLicenseHints(CheckInfoT activeLicenseCheckInfo, UInt32 licensingState)
        {
            // Yield order sets display order: soon expiration first, then the limit-exceeded hint
            // from the base class, then the state hint.
            yield return GetSoonExpiration(activeLicenseCheckInfo, licensingState);
            yield return GetLimitExceeded(licensingState);
            yield return GetLicenseState(activeLicenseCheckInfo, licensingState);
        }

        /// <summary>
        /// A subscription never gets a soon-expiration or limit-exceeded hint; only a matching
        /// state from LicenseStatesToShowHint can produce a hint.
        /// </summary>
        private static IEnumerable<Option<IKesLicenseHint>> GetSubscriptionLicenseHints(CheckInfoT activeLicenseCheckInfo, UInt32 licensingState)
        {
            yield return GetLicenseState(activeLicenseCheckInfo, licensingState);
        }
        
        private static Option<IKesLicenseHint> GetSoonExpiration(CheckInfoT checkInfo, UInt32 licensingState)
        {
            // Because && binds tighter than ||, this returns None when none of the four expiring
            // or grace flags is set, and also whenever the grace-period-expired limit flag is set,
            // whatever the other flags are.
            if (!licensingState.HasFlag(LicensingState.Licensing_KeyWillBeExpired) &&
                !licensingState.HasFlag(LicensingState.Licensing_TrialKeyWillBeExpired) &&
                !licensingState.HasFlag(LicensingState.Licensing_SubscriptionInGrace) &&
                !licensingState.HasFlag(LicensingState.Licensing_Subscription_About_Expiration) ||
                licensingState.HasFlag(LicensingState.Licensing_LimitExceeded_GracePeriodExpired))
            {
                return Option<IKesLicenseHint>.None;
            }

            // Even with an expiring flag set, a hint needs KeyExpiresSoon or KeyAboutExpiration as
            // well.
            if (!licensingState.HasFlag(LicensingState.Licensing_KeyExpiresSoon) &&
                !licensingState.HasFlag(LicensingState.Licensing_KeyAboutExpiration))
            {
                return Option<IKesLicenseHint>.None;
            }

            var keyType = checkInfo.KeyInfo.Type;
            var isAboutExpiration = licensingState.HasFlag(LicensingState.Licensing_KeyAboutExpiration);
            // The day count is cast to int for the hint, and IsAboutExpiration records which of
            // the two second-stage flags was present.
            var licenseHint = new KesLicenseSoonExpirationHint(keyType, (int)checkInfo.DaysTillLicenseExpiration, isAboutExpiration);
            return Option.FromReference<IKesLicenseHint>(licenseHint);
        }

        private static Option<IKesLicenseHint> GetLicenseState(CheckInfoT checkInfo, UInt32 licensingState)
        {
            var firstLicenseStateToUse = LicenseStatesToShowHint
                .FirstOrDefault(state => licensingState.HasFlag(state));

            // A result equal to the enum's default value is treated as no match, so no state hint
            // is produced.
            if (firstLicenseStateToUse == default(LicensingState))
                return Option<IKesLicenseHint>.None;

            // The hint carries the matched state together with the invalid reason, the
            // subscription flag, the grace days left and the days until removal, all taken from
            // the same check record.
            var licenseHint = new KesLicenseStateHint(firstLicenseStateToUse,
                checkInfo.InvalidReason,
                checkInfo.IsSubscription(),
                checkInfo.SubscriptionCheckInfo.DaysTillGraceExpiration,
                checkInfo.DaysTillRemoval);

            return Option.FromReference<IKesLicenseHint>(licenseHint);
        }
    }
}
