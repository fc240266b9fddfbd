/*
 * Chooses which alert view type to show for an alert by looking up the runtime type of its request
 * struct in a fixed table.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;
using ViewDictionary = System.Collections.Generic.IDictionary<System.Type, System.Type>;
using AlertViews = NorveVia.Ksde.UI.Alerts.View;
using NorveVia.Platform.NativeInterop.Eka.Bl;
#pragma warning disable 1591

namespace NorveVia.Ksde.UI.Alerts
{
    public sealed class AlertTypeSelector
    {
        /// <summary>
        /// Keys must be the exact runtime struct types, because the lookup uses GetType and ignores
        /// base classes. Each request type maps to one view. Adding a new alert kind means adding a
        /// row here, or SelectView throws for it.
        /// </summary>
        private readonly ViewDictionary _alertViewDictionary = new Dictionary<Type, Type>
        {
            { typeof(ProposalInsecureWifiVpnConnectionRequest), typeof(AlertViews.InsecureWifiRecommendStartVpnAlertView) },
            { typeof(PromotionIpProtectionRequest), typeof(AlertViews.PromotionIpProtectionAlertView) },
            { typeof(PromotionOtherDevicesInstallationRequest), typeof(AlertViews.PromotionOtherDevicesInstallationAlertView) },
            { typeof(ProposalFreeVpnConnectionRequest), typeof(AlertViews.ProposalFreeVpnConnectionAlertView) },
            { typeof(RenewalExpirationLicenseRequest), typeof(AlertViews.RenewalExpirationLicenseAlertView) },
            { typeof(FreeTrafficLimitReachedRequest), typeof(AlertViews.PurchaseLicenseAlertView) },
            { typeof(RenewalExpiredLicenseRequest), typeof(AlertViews.RenewalExpiredLicenseAlertView) },
            { typeof(RenewalExpiredGraceLicenseRequest), typeof(AlertViews.RenewalExpiredLicenseGraceAlertView) },
            { typeof(ProposalPaidVpnConnectionRequest), typeof(AlertViews.ProposalPaidVpnConnectionAlertView) },
            { typeof(DeviceDetachedFromLicenseRequest), typeof(AlertViews.DetachedFromLicenseAlertView) },
            { typeof(BlockedLicenseRequest), typeof(AlertViews.BlockedLicenseAlertView) },
            { typeof(DeviceLimitReachedRequest), typeof(AlertViews.DeviceLimitReachedAlertView) },
            { typeof(SubscriptionPausedRequest), typeof(AlertViews.SubscriptionPausedAlertView) },
            { typeof(AskSwitchedKSNSegmentRequest), typeof(AlertViews.SwitchedKsnAlertView) },
            { typeof(VpnProviderForcedSwitchRequest), typeof(AlertViews.VpnProviderForcedSwitchAlertView) },
        };

        /// <summary>
        /// Returns the view type for the context's struct; a struct type missing from the table
        /// makes the indexer throw KeyNotFoundException rather than return null.
        /// </summary>
        public Type SelectView(AlertContext context)
        {
            Guard.ArgumentIsNotNull(context, nameof(context));
            var alertType = _alertViewDictionary[context.Struct.GetType()];
            return alertType;
        }
    }
}
