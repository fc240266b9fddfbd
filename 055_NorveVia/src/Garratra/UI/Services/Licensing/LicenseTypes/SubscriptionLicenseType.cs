/*
 * Works out the display license state and the purchase, renewal and details links for a
 * subscription license, using the SubscriptionModeInfo copied out of LicenseInfo in the
 * constructor. The constructor stores that copy and then calls RefreshLicenseState, which reaches
 * CoreCalculateLicenseState. That method checks for a blocked license first, then sends the work
 * to one of three calculators: trial opt-out, the xSP sales channel, or the default Brineno path.
 * When an active unlimited subscription is cancelled, its state is narrowed further by
 * ExpiredPeriod, which sorts DaysTillExpiration into buckets. For xSP subscriptions most links
 * point to the provider URL, except in the XspDoubleLicense state, where the base class links are
 * used.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.Services.Bundle;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
    public sealed class SubscriptionLicenseType : BaseLicenseType
    {
        public SubscriptionLicenseType(
            LicenseInfo licenseInfo,
            ProductUrlProvider productUrlProvider,
            Lazy<ISubscriptionUrlProvider> subscriptionUrlProvider,
            LicenseStateEvaluator licenseStateEvaluator,
            UcpService ucpService,
            IBundleService bundleService)
            : base(licenseInfo, productUrlProvider, subscriptionUrlProvider, licenseStateEvaluator, ucpService, bundleService)
        {
            Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));
            // The mode info must be present, because the state, date and cancellation members
            // below read it through _subscriptionModeInfo.
            Guard.Assert(licenseInfo.SubscriptionModeInfo.HasValue, "licenseInfo.SubscriptionModeInfo.HasValue");

            // Stored before RefreshLicenseState runs, because CoreCalculateLicenseState and its
            // helpers read this field.
            _subscriptionModeInfo = licenseInfo.SubscriptionModeInfo.Value;

            RefreshLicenseState();
            TraceLicenseInfo();
        }

        /// <summary>
        /// Grace and active are reported only for unlimited subscriptions, or for unavailable ones
        /// whose original traffic mode was unlimited. A limited subscription returns false for
        /// both, whatever its raw state.
        /// </summary>
        public override bool IsInGrace => IsUnlimitedOrUnavailableUnlimitedSubscription && _subscriptionModeInfo.LicenseState == SubscriptionLicenseState.InGrace;

        public override bool IsActive => IsUnlimitedOrUnavailableUnlimitedSubscription && _subscriptionModeInfo.LicenseState == SubscriptionLicenseState.Active;

        /// <summary>
        /// Grace days come from the snapshot's GracePeriodEnd, passed through the same base
        /// GetRemainingDays helper that expiration days use.
        /// </summary>
        public override int DaysTillEndOfGrace => GetRemainingDays(_subscriptionModeInfo.GracePeriodEnd);

        public override string ProviderUrl => _subscriptionModeInfo.ProviderUrl;

        public override string LicenseDetailsUrl
        {
            get
            {
                // For xSP subscriptions the provider's page replaces the base details link.
                if (IsXspSubscription)
                {
                    return ProviderUrl;
                }

                return base.LicenseDetailsUrl;
            }
        }

        /// <summary>
        /// Non-xSP licenses always have a details link. An xSP license has one only if the provider
        /// URL is not blank, because that URL is what LicenseDetailsUrl returns.
        /// </summary>
        public override bool IsLicenseDetailsUrlAvailable => !IsXspSubscription || ProviderUrl.IsNotNullOrWhiteSpace();

        /// <summary>
        /// xSP is detected only by an exact, case-sensitive match on the sales channel string. If
        /// there is no license object, the subscription is not xSP.
        /// </summary>
        public override bool IsXspSubscription => LicenseObjectInfoOption.HasValue && LicenseObjectInfoOption.Value.SalesChannel == "xSP";

        public override bool IsSubscription => true;

        public override bool IsBlocked => _subscriptionModeInfo.LicenseState == SubscriptionLicenseState.Blocked;

        public override string GetBuyLicenseUrl(string item)
        {
            // In XspDoubleLicense the provider link is skipped and the regular base purchase URL
            // is used. In every other xSP state the user is sent to the provider.
            if (IsXspSubscription && LicenseState != NorveVia.Ksde.UI.Services.Licensing.LicenseState.XspDoubleLicense)
            {
                return ProviderUrl;
            }

            return base.GetBuyLicenseUrl(item);
        }

        public override string GetPurchaseUrlForAcquisitionOffer(string item, string offerId, string siteId)
        {
            // Routes to the provider the same way GetBuyLicenseUrl does. On the provider path the
            // offer and site ids are not used.
            if (IsXspSubscription && LicenseState != NorveVia.Ksde.UI.Services.Licensing.LicenseState.XspDoubleLicense)
            {
                return ProviderUrl;
            }

            return base.GetPurchaseUrlForAcquisitionOffer(item, offerId, siteId);
        }

        public ExpiredPeriods ExpiredPeriod
        {
            get
            {
                // Sorts remaining days into buckets: below 1 is Today, exactly 1 is Tomorrow, 2 to
                // 5 is BelowLow, 6 to 14 is Low, and 15 or more is Normal. For example, 5 days
                // gives BelowLow and 14 gives Low. The first matching arm wins, so the order of
                // the cases matters.
                switch (DaysTillExpiration)
                {
                    case int days when days < 1:
                        return ExpiredPeriods.Today;

                    case 1:
                        return ExpiredPeriods.Tomorrow;

                    case int days when days < 6:
                        return ExpiredPeriods.BelowLow;

                    case int days when days < 15:
                        return ExpiredPeriods.Low;

                    default:
                        return ExpiredPeriods.Normal;
                }
            }
        }

        public override string GetRenewLicenseUrl(string item)
        {
            if (IsXspSubscription)
            {
                // A double license renews through the base buy URL, not the base renew URL.
                return this.LicenseState == NorveVia.Ksde.UI.Services.Licensing.LicenseState.XspDoubleLicense
                    ? base.GetBuyLicenseUrl(item)
                    : ProviderUrl;
            }

            return base.GetRenewLicenseUrl(item);
        }

        public override string GetLicenseDetailsUrl(string item)
        {
            if (IsXspSubscription)
            {
                return ProviderUrl;
            }
            else if (UcpService.IsAnonymousLicense)
            {
                // For anonymous UCP licenses the base link is skipped. The provider URL is used
                // when it is available; otherwise the product's default anonymous subscription
                // details link is used.
                return IsProviderUrlAvailable
                    ? ProviderUrl
                    : this.ProductUrlProvider.DefaultAnonymousSubscriptionDetailsLink();
            }

            return base.GetLicenseDetailsUrl(item);
        }

        /// <summary>
        /// Cancelled means only that auto-renew is disabled. The raw LicenseState is a separate
        /// field, so a cancelled subscription can still be Active.
        /// </summary>
        public override bool IsSubscriptionCanceled => _subscriptionModeInfo.AutoRenewState == SubscriptionAutorenewState.Disabled;

        public override int DaysTillExpiration => GetRemainingDays(ExpirationDate);

        /// <summary>
        /// Falls back to DateTime.MinValue when the snapshot has no subscription end date.
        /// </summary>
        public override DateTime ExpirationDate => _subscriptionModeInfo.SubscriptionEndDate.HasValue && _subscriptionModeInfo.SubscriptionEndDate.HasValue
            ? _subscriptionModeInfo.SubscriptionEndDate.Value : DateTime.MinValue;

        public override DateTime GracePeriodEnd => _subscriptionModeInfo.GracePeriodEnd;

        public override void TraceLicenseInfo()
        {
            // Called from the constructor after RefreshLicenseState, and before each
            // unexpected-state failure, so the log shows the inputs that led to the derived state.
            Tracer.TraceInformation($"License is Subscription. UnlimitedSubscription={IsUnlimitedOrUnavailableUnlimitedSubscription}. SubscriptionState={_subscriptionModeInfo.LicenseState}\r\n" +
                    $"                   LicenseState={this.LicenseState}. ProviderUrl={ProviderUrl}");

            if (IsXspSubscription)
            {
                Tracer.TraceInformation($"xSP subscription. ProviderUnbindDate={_subscriptionModeInfo.ProviderUnbindDate}");
            }
        }

        /// <summary>
        /// True for Unlimited traffic, or when the license is unavailable and its original traffic
        /// mode was Unlimited. Because &amp;&amp; binds tighter than ||, the second pair is tested
        /// together.
        /// </summary>
        private bool IsUnlimitedOrUnavailableUnlimitedSubscription => TrafficMode == TrafficMode.Unlimited
            || IsUnavailable && UnavailableOriginalTrafficMode == TrafficMode.Unlimited;

        /// <summary>
        /// Checks only the current TrafficMode. An unavailable license whose original mode was
        /// unlimited can therefore pass both this check and the unlimited check.
        /// </summary>
        private bool IsLimitedSubscription => TrafficMode != TrafficMode.Unlimited;

        protected override LicenseState CoreCalculateLicenseState()
        {
            // Blocked takes priority over every other condition, including trial opt-out and xSP.
            if (IsBlocked)
            {
                return LicenseState.Blocked;
            }
            else if (IsTrialOptOut)
            {
                // Trial opt-out is checked before xSP, so a trial opt-out license never reaches
                // CalculateXspState.
                return CalculateTrialOptOutState();
            }
            else if (IsXspSubscription)
            {
                return CalculateXspState();
            }

            return CalculateBrinenoState();
        }

        private LicenseState CalculateTrialOptOutState()
        {
            // Only the Active, InGrace and Expired raw states are mapped. Any other state leaves
            // the switch and goes to the failure path below.
            switch (_subscriptionModeInfo.LicenseState)
            {
                case SubscriptionLicenseState.Active:
                    // A trial opt-out license sold through xSP is treated as inconsistent: the
                    // info is traced and NotSupportedException is thrown.
                    if (LicenseObjectInfoOption.HasValue && LicenseObjectInfoOption.Value.SalesChannel == "xSP")
                    {
                        TraceLicenseInfo();
                        throw new NotSupportedException("Unexpected SalesChannel of subscription license");
                    }

                    // The thresholds 14, 3 and 1 split remaining days into five ranges: above 14,
                    // 4 to 14, 1 to 3, 0, and negative. An uncancelled license gets ExpireSoon
                    // only at 0 days and ExpireSoon2 in every other range. A cancelled one gets
                    // ExpireSoon3 above 14 or below 0, CancelledExpireSoon2 at 4 to 14, and
                    // CancelledExpireSoon at 0 to 3; for example, 10 days cancelled gives
                    // TrialOptOutCancelledExpireSoon2.
                    int days = GetRemainingDays(ExpirationDate);
                    if (days > RemainingDaysTrialOptOutCanceledThreshold)
                    {
                        return IsSubscriptionCanceled ? LicenseState.TrialOptOutCancelledExpireSoon3 : LicenseState.TrialOptOutExpireSoon2;
                    }

                    if (days <= RemainingDaysTrialOptOutCanceledThreshold && days > RemainingDaysTrialOptOutCanceledThreshold2)
                    {
                        return IsSubscriptionCanceled ? LicenseState.TrialOptOutCancelledExpireSoon2 : LicenseState.TrialOptOutExpireSoon2;
                    }

                    if (days <= RemainingDaysTrialOptOutCanceledThreshold2 && days >= RemainingDaysTrialOptOutThreshold)
                    {
                        return IsSubscriptionCanceled ? LicenseState.TrialOptOutCancelledExpireSoon : LicenseState.TrialOptOutExpireSoon2;
                    }

                    if (days < RemainingDaysTrialOptOutThreshold && days >= 0)
                    {
                        return IsSubscriptionCanceled ? LicenseState.TrialOptOutCancelledExpireSoon : LicenseState.TrialOptOutExpireSoon;
                    }

                    if (days < 0)
                    {
                        return IsSubscriptionCanceled ? LicenseState.TrialOptOutCancelledExpireSoon3 : LicenseState.TrialOptOutExpireSoon2;
                    }

                    TraceLicenseInfo();
                    throw new NotSupportedException("Unexpected RemainingDays TrialOptOut state of subscription license");
                case SubscriptionLicenseState.InGrace:
                    return IsSubscriptionCanceled ? LicenseState.TrialOptOutInGraceCancelled : LicenseState.TrialOptOutInGrace;
                case SubscriptionLicenseState.Expired:
                    // Expired maps to the cancelled-expired state whatever the auto-renew setting
                    // is.
                    return LicenseState.TrialOptOutCancelledExpired;
            }

            TraceLicenseInfo();
            // Guard.Fail reports the unhandled raw state, and NoLicense is the value returned
            // after it.
            Guard.Fail("Unexpected TrialOptOut state of subscription license");
            return LicenseState.NoLicense;
        }

        private LicenseState CalculateXspState()
        {
            // Unlimited licenses are resolved here only for Active and InGrace. Any other raw
            // state falls through to the limited checks, and from there to the failure path.
            if (IsUnlimitedOrUnavailableUnlimitedSubscription)
            {
                if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.Active)
                {
                    return GetXspSubscriptionWithExpiredPeriodState();
                }
                else if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.InGrace)
                {
                    return IsSubscriptionCanceled ? LicenseState.XspSubscriptionInGraceCancelled : LicenseState.XspSubscriptionInGrace;
                }
            }

            if (IsLimitedSubscription)
            {
                if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.InGracePaused)
                {
                    return LicenseState.XspPaused;
                }
                else if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.Expired)
                {
                    // An expired limited xSP subscription shows as provider-paused until
                    // ProviderUnbindDate, compared against UTC now, and as XspDoubleLicense from
                    // then on. That double-license state is what switches the URL methods back to
                    // base links.
                    return DateTime.UtcNow < _subscriptionModeInfo.ProviderUnbindDate
                        ? IsSubscriptionCanceled ? LicenseState.XspProviderPausedCancelled : LicenseState.XspProviderPaused
                        : LicenseState.XspDoubleLicense;
                }
            }

            TraceLicenseInfo();
            Guard.Fail("Unexpected Xsp state of subscription license");
            return LicenseState.NoLicense;
        }

        private LicenseState CalculateBrinenoState()
        {
            // Same structure as CalculateXspState, except that an expired limited subscription is
            // always provider-paused; there is no unbind date and no double-license case.
            if (IsUnlimitedOrUnavailableUnlimitedSubscription)
            {
                if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.Active)
                {
                    return GetBrinenoSubscriptionWithExpiredPeriodState();
                }
                else if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.InGrace)
                {
                    return IsSubscriptionCanceled ? LicenseState.BrinenoSubscriptionInGraceCancelled : LicenseState.BrinenoSubscriptionInGrace;
                }
            }

            if (IsLimitedSubscription)
            {
                if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.InGracePaused)
                {
                    return LicenseState.BrinenoPaused;
                }
                else if (_subscriptionModeInfo.LicenseState == SubscriptionLicenseState.Expired)
                {
                    return IsSubscriptionCanceled ? LicenseState.BrinenoProviderPausedCancelled : LicenseState.BrinenoProviderPaused;
                }
            }

            TraceLicenseInfo();
            Guard.Fail("Unexpected Brineno state of subscription license");
            return LicenseState.NoLicense;
        }

        private LicenseState GetBrinenoSubscriptionWithExpiredPeriodState()
        {
            // An uncancelled subscription ignores remaining days. Only a cancelled one is graded
            // by ExpiredPeriod; for example, cancelled with 1 day left gives
            // BrinenoSubscriptionCanceledTomorrow.
            if (!IsSubscriptionCanceled)
            {
                return LicenseState.BrinenoSubscription;
            }

            switch (ExpiredPeriod)
            {
                case ExpiredPeriods.Low:
                    return LicenseState.BrinenoSubscriptionCanceledLow;

                case ExpiredPeriods.BelowLow:
                    return LicenseState.BrinenoSubscriptionCanceledBelowLow;

                case ExpiredPeriods.Tomorrow:
                    return LicenseState.BrinenoSubscriptionCanceledTomorrow;

                case ExpiredPeriods.Today:
                    return LicenseState.BrinenoSubscriptionCanceledToday;

                default:
                    return LicenseState.BrinenoSubscriptionCanceledNormal;
            }
        }

        private LicenseState GetXspSubscriptionWithExpiredPeriodState()
        {
            // Same grading as GetBrinenoSubscriptionWithExpiredPeriodState, returning the xSP
            // state values instead.
            if (!IsSubscriptionCanceled)
            {
                return LicenseState.XspSubscription;
            }

            switch (ExpiredPeriod)
            {
                case ExpiredPeriods.Low:
                    return LicenseState.XspSubscriptionCanceledLow;

                case ExpiredPeriods.BelowLow:
                    return LicenseState.XspSubscriptionCanceledBelowLow;

                case ExpiredPeriods.Tomorrow:
                    return LicenseState.XspSubscriptionCanceledTomorrow;

                case ExpiredPeriods.Today:
                    return LicenseState.XspSubscriptionCanceledToday;

                default:
                    return LicenseState.XspSubscriptionCanceledNormal;
            }
        }

        /// <summary>
        /// Readonly copy taken in the constructor; the derived states, dates and cancellation flag
        /// all read from it.
        /// </summary>
        private readonly SubscriptionModeInfo _subscriptionModeInfo;
        /// <summary>
        /// Bounds for the trial opt-out day ranges: above 14, above 3 up to 14, and from 1 up to 3.
        /// Anything below 1 is handled separately.
        /// </summary>
        private const int RemainingDaysTrialOptOutCanceledThreshold = 14;
        private const int RemainingDaysTrialOptOutCanceledThreshold2 = 3;
        private const int RemainingDaysTrialOptOutThreshold = 1;
    }
}
