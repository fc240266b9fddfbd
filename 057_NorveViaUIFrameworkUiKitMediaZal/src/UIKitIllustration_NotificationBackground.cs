/*
 * Enum of three members, 1 to 3. UIKitUnset at zero is the default value.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_NotificationBackground
    {
        UIKitUnset = 0,
        InstallPlugin = 1,
        Update = 2,
        UpdateRequiresRestart = 3,
    }
}
