/*
 * Enum of three members, 1 to 3, plus UIKitUnset at zero as the default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_TwoFactor
    {
        UIKitUnset = 0,
        Captcha = 1,
        SecureCode = 2,
        VerificationCode = 3,
    }
}
