/*
 * Works out the display state of a trial opt-in license from the TrialModeInfo copied out of
 * LicenseInfo in the constructor. Remaining days are measured against the trial's expiration date.
 * CoreCalculateLicenseState checks conditions in a fixed order, so blocked, grace and expired
 * states take priority over the day-based expire-soon windows.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    public sealed class TrialLicenseType : BaseLicenseType
    {
        public TrialLicenseType(
            LicenseInfo licenseInfo,
            ProductUrlProvider productUrlProvider,
            Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider,
            LicenseStateEvaluator licenseStateEvaluator,
            UcpService ucpService,
            IBundleService bundleService)
            : base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
        {
            Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));
            Guard.Assert(licenseInfo.TrialModeInfo.HasValue, "licenseInfo.TrialModeInfo.HasValue");

            // Must be set before RefreshLicenseState, because the state calculation reads it.
            _trialModeInfo = licenseInfo.TrialModeInfo.Value;

            RefreshLicenseState();
            TraceLicenseInfo();
        }

        public override int DaysTillExpiration => GetRemainingDays(_trialModeInfo.ExpirationDate);

        public override int DaysTillEndOfGrace => GetRemainingDays(_trialModeInfo.GracePeriodEnd);

        public override DateTime ExpirationDate => _trialModeInfo.ExpirationDate;

        public override DateTime GracePeriodEnd => _trialModeInfo.GracePeriodEnd;

        public override bool IsActive => _trialModeInfo.LicenseState == TrialLicenseState.Active;

        public override bool IsBlocked => _trialModeInfo.LicenseState == TrialLicenseState.Blocked;

        public override bool IsInGrace => _trialModeInfo.LicenseState == TrialLicenseState.InGrace;

        public override void TraceLicenseInfo()
        {
            Tracer.TraceInformation($"License is Trial. ExpirationDate={ExpirationDate}. LicenseState={this.LicenseState}");
        }

        /// <summary>
        /// True for an active trial with 4 to 14 days left; for example, 10 days gives
        /// TrialOptInExpireSoon.
        /// </summary>
        private bool TrialOptInExpireSoon => IsActive && DaysTillExpiration <= RemainingDaysThreshold && DaysTillExpiration >= RemainingDaysThreshold2;

        /// <summary>
        /// True for an active trial with 0 to 3 days left; for example, 2 days gives
        /// TrialOptInExpireSoon2.
        /// </summary>
        private bool TrialOptInExpireSoon2 => IsActive && DaysTillExpiration < RemainingDaysThreshold2 && DaysTillExpiration >= 0;

        private bool TrialOptInExpired => _trialModeInfo.LicenseState == TrialLicenseState.Expired;

        private const int RemainingDaysThreshold = 14;
        private const int RemainingDaysThreshold2 = 4;
        private readonly TrialModeInfo _trialModeInfo;

        protected override LicenseState CoreCalculateLicenseState()
        {
            if (IsBlocked)
            {
                return LicenseState.Blocked;
            }
            else if (IsInGrace)
            {
                return LicenseState.TrialOptInGrace;
            }
            else if (TrialOptInExpired)
            {
                return LicenseState.TrialOptInExpired;
            }
            else if (TrialOptInExpireSoon)
            {
                return LicenseState.TrialOptInExpireSoon;
            }
            else if (TrialOptInExpireSoon2)
            {
                return LicenseState.TrialOptInExpireSoon2;
            }
            else if (IsActive)
            {
                // Reached only by active trials outside both windows: 15 or more days gives
                // TrialOptIn, and a negative count gives TrialOptInInvalidExpiration.
                return DaysTillExpiration >= 0 ? LicenseState.TrialOptIn : LicenseState.TrialOptInInvalidExpiration;
            }
            else
            {
                // Any other raw trial state is traced and reported through Guard.Fail, and
                // NoLicense is then returned.
                TraceLicenseInfo();
                Guard.Fail("Unexpected commercial license state");
                return LicenseState.NoLicense;
            }
        }
    }
}
