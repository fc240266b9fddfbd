/*
 * Enum laid out like UIKitIllustration_Favorites: Medium and Small empty dashboard variants at 1
 * and 2, and a category member at 3.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_Recents
    {
        UIKitUnset = 0,
        EmptyRecentsDashboardMedium = 1,
        EmptyRecentsDashboardSmall = 2,
        RecentsCategory = 3,
    }
}
