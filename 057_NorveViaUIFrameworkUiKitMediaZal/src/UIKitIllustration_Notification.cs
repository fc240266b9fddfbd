/*
 * Enum of four members, 1 to 4, with UIKitUnset holding the zero default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_Notification
    {
        UIKitUnset = 0,
        FreePremiumOffer = 1,
        QuickBrowserImport = 2,
        Survey = 3,
        Tip = 4,
    }
}
