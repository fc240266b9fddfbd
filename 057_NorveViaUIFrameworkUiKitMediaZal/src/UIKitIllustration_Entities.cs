/*
 * Enum of ten members numbered 1 to 10. The last two, UnsupportedMedium and UnsupportedSmall,
 * differ only by their size suffix. UIKitUnset is zero, the default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_Entities
    {
        UIKitUnset = 0,
        Accounts = 1,
        Addresses = 2,
        BankCards = 3,
        Documents = 4,
        Inactive = 5,
        Notes = 6,
        OneTimePasswords = 7,
        Passkeys = 8,
        UnsupportedMedium = 9,
        UnsupportedSmall = 10,
    }
}
