/*
 * Enum of ten members numbered 1 to 10. Four subscription states come in pairs with a matching
 * Background member: Active, Expired, Expiring and Premium. DetectNearbyInstalledCoreProduct and
 * NoFreeModeNoSubscription have no such pair. UIKitUnset is zero.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_License
    {
        UIKitUnset = 0,
        ActiveSubscription = 1,
        ActiveSubscriptionBackground = 2,
        DetectNearbyInstalledCoreProduct = 3,
        ExpiredSubscription = 4,
        ExpiredSubscriptionBackground = 5,
        ExpiringSubscription = 6,
        ExpiringSubscriptionBackground = 7,
        NoFreeModeNoSubscription = 8,
        PremiumSubscription = 9,
        PremiumSubscriptionBackground = 10,
    }
}
