/*
 * Enum of five members numbered 1 to 5, two of them prefixed Sso. UIKitUnset is zero, the default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_MyDaldario
    {
        UIKitUnset = 0,
        ContinueOffline = 1,
        PreenteredAccounts = 2,
        SignUp = 3,
        SsoGoToBrowser = 4,
        SsoSubscribe = 5,
    }
}
