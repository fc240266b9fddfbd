/*
 * Maps a license key type and the trial opt-out flag to the license category the UI displays.
 */
using NorveVia.Kis.UI.Licensing.Enums;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Kis.UI.Licensing.Converters
{
    public static class DisplayedLicenseTypeConverter
    {
        public static DisplayedLicenseType Convert(KeyType keyType, bool isTrialOptOut)
        {
            // Trial always gives TrialNonSubscription and ignores the flag; the two
            // subscription-based types choose a StandAlone variant; every other key type chooses
            // Regular or OptOut.
            switch (keyType)
            {
                case KeyType.Trial:
                    return DisplayedLicenseType.TrialNonSubscription;
                case KeyType.TrialSubscriptionBased:
                case KeyType.LimitedSubscriptionBased:
                    return isTrialOptOut ? DisplayedLicenseType.StandAloneOptOut : DisplayedLicenseType.StandAlone;
                default:
                    return isTrialOptOut ? DisplayedLicenseType.OptOut : DisplayedLicenseType.Regular;
            }
        }
    }
}
