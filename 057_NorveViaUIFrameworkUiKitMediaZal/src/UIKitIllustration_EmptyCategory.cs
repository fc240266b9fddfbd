/*
 * Enum of eight category members numbered 1 to 8. UIKitUnset is zero, so any value of this type
 * that is never assigned holds it.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_EmptyCategory
    {
        UIKitUnset = 0,
        Accounts = 1,
        Addresses = 2,
        BankCards = 3,
        Documents = 4,
        Folder = 5,
        Notes = 6,
        OneTimePasswords = 7,
        Passkeys = 8,
    }
}
