/*
 * Enum of three account-kind members, 1 to 3, with UIKitUnset as the zero default.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_EmptyFilters
    {
        UIKitUnset = 0,
        AppAccounts = 1,
        SimpleAccounts = 2,
        WebAccounts = 3,
    }
}
