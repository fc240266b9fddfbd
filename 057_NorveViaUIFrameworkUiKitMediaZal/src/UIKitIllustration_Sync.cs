/*
 * Enum with one member, Offline at 1, beside UIKitUnset at zero.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_Sync
    {
        UIKitUnset = 0,
        Offline = 1,
    }
}
