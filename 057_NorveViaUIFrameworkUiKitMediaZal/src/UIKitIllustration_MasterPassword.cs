/*
 * Enum of three members, 1 to 3, with UIKitUnset as the zero default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_MasterPassword
    {
        UIKitUnset = 0,
        CreatePassword = 1,
        ForgetPassword = 2,
        ResetDatabase = 3,
    }
}
