/*
 * Maps an extended-protection promo type to the scenario tag string of its balloon, with several
 * promo types sharing one tag.
 */
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kis.UI.SellScreen.ViewModel
{
    public static class PurchaseScenarioTagConverter
    {
        public static string GetBalloonScenarioTag(ExtendProtectionPromoType type)
        {
            // The two PC speed-up types and the junk-files widget all yield the same tag. Any
            // value not listed throws UnexpectedValueException rather than returning a default
            // tag.
            return type switch
            {
                ExtendProtectionPromoType.PCSpeedUpNotification or
                    ExtendProtectionPromoType.PCSpeedUpWidget or
                    ExtendProtectionPromoType.JunkFilesWidget => "PCSpeedUpPromoBalloon",

                ExtendProtectionPromoType.CleanDiskPromo => "LargeFilesPromoBalloon",
                ExtendProtectionPromoType.DuplicatesPromo => "DuplicatesPromoBalloon",
                ExtendProtectionPromoType.ClearPCPromo => "PrivacyCleanerPromoBalloon",

                _ => throw new UnexpectedValueException(type)
            };
        }
    }
}
