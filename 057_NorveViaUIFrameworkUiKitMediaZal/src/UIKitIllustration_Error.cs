/*
 * Enum of three error kinds, 1 to 3, plus UIKitUnset at zero as the default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_Error
    {
        UIKitUnset = 0,
        GenericError = 1,
        InvalidCertificate = 2,
        NetworkError = 3,
    }
}
