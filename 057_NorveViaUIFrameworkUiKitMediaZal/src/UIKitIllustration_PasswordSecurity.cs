/*
 * Enum of three members, 1 to 3, and UIKitUnset at zero as the default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_PasswordSecurity
    {
        UIKitUnset = 0,
        AboutSecurity = 1,
        GoodSecurity = 2,
        NoPasswords = 3,
    }
}
