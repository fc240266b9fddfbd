/*
 * Enum of seven members numbered 1 to 7, one of them named Stub. UIKitUnset is zero, so a value
 * that is never assigned holds it.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_WhatsNew
    {
        UIKitUnset = 0,
        ClipboardCleanup = 1,
        PassGen = 2,
        Passkey = 3,
        SaluteBackground = 4,
        StoreBigFiles = 5,
        Stub = 6,
        WebVersion = 7,
    }
}
