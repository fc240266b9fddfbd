/*
 * Explicit values 0 to 6; None is zero and the default, and existing numbers stay fixed when
 * members are added.
 */
namespace NorveVia.UI.Core.Shared.Statistics
{
    public enum UiStatisticsFeature
    {
        None = 0,
        NotificationAndProtection = 1,
        VpnFeatureV2 = 2,
        VPNConnection = 3,
        VPNLocation = 4,
        ContextualPromotionV2 = 5,
        VPNProviderEmergencyChange = 6,
    }
}
