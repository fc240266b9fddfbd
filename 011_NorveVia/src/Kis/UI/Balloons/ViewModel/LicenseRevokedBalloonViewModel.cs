/*
 * Backs a balloon notification about a blocked or revoked license, reading its payload from the
 * base class's Data. The constructor reads the subscription-term flag once and uses it with the
 * payload's unbound reason to derive two things: a text key (BlockReasonKey) and a BlockReason
 * category. LeftButtonCommand opens the account page. Nothing is recomputed after construction,
 * because the setters are private.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Extensions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    public class LicenseRevokedBalloonViewModel : BalloonNotificationViewModel<BlockedLicenseBalloonData>
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Balloon");
        public string BlockReasonKey { get; private set; }
        public ICommand LeftButtonCommand { get; private set; }
        public ProductType ProductType { get; private set; }
        public BlockReason BlockReason { get; private set; }

        public LicenseRevokedBalloonViewModel(BalloonNotification notification, 
            ProductType productType,
            ActiveLicenseStateProvider licenseStateProvider, 
            ViewNavigator viewNavigator,
            ProductUrlProvider productUrlProvider) : base(notification)
        {
            Guard.ArgumentIsNotNull(licenseStateProvider, "licenseStateProvider");
            Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");
            Guard.ArgumentIsNotNull(productUrlProvider, "productUrlProvider");
            Guard.ArgumentIsNotNull(notification, "notification");
            ProductType = productType;
            // The lambda captures viewNavigator, so each execution opens the account page with the
            // empty purchase scenario.
            LeftButtonCommand = new DelegateCommand(() => viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance));
            // Read once so that the key and the BlockReason category are both derived from the
            // same value.
            bool isSubscriptionTerm = licenseStateProvider.IsSubscriptionTerm;
            if (isSubscriptionTerm && base.Data.BrinenoUnboundReason != 0)
            {
                // The conversion yields the licensing-services BlockReason, a different type from
                // the BlockReason property assigned below.
                NorveVia.Kis.UI.Licensing.Services.BlockReason convertedReason = base.Data.BrinenoUnboundReason.ConvertToReason();
                Trace.TraceInformation($"Product block reason: {convertedReason}");
                // Joins the converted key type and the converted reason with an underscore.
                BlockReasonKey = string.Format("{0}_{1}", base.Data.KeyType.ConvertToSaasLicenseType(), convertedReason);
            }
            else
            {
                // Used when the term is not a subscription or the unbound reason is zero; only the
                // term picks the prefix, e.g. a subscription gives the Subscription value followed
                // by "_Blocked".
                BlockReasonKey = string.Format("{0}_Blocked", isSubscriptionTerm ? LicenseType.Subscription : LicenseType.Key);
            }
            Trace.TraceInformation($"Block reason key: {BlockReasonKey}");
            // Chosen separately from the key; either pending-activation reason gives ToBeActivated
            // whatever the term.
            if (base.Data.BrinenoUnboundReason == NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicensingUnboundReason.LUR_PRODUCT_TO_BE_ACTIVATED || base.Data.BrinenoUnboundReason == NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicensingUnboundReason.LUR_TRIAL_TO_BE_ACTIVATED)
            {
                BlockReason = BlockReason.ToBeActivated;
            }
            else if (base.Data.BrinenoUnboundReason == NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicensingUnboundReason.LUR_NONE)
            {
                BlockReason = ((!isSubscriptionTerm) ? BlockReason.BlockedByKey : BlockReason.BlockedBySubscription);
            }
            else
            {
                // Any other unbound reason counts as expiry, e.g. a subscription term with another
                // reason gives SubscriptionExpired.
                BlockReason = ((!isSubscriptionTerm) ? BlockReason.KeyExpired : BlockReason.SubscriptionExpired);
            }
        }
    }
}
