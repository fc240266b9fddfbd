/*
 * Enum of two members, 1 and 2, plus UIKitUnset at zero as the default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_FirstRunWizard
    {
        UIKitUnset = 0,
        ConfigureProduct = 1,
        Welcome = 2,
    }
}
