/*
 * Enum with Medium and Small dashboard variants of the empty favorites case at 1 and 2, a category
 * member at 3, and UIKitUnset at zero.
 */
namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations
{
    public enum UIKitIllustration_Favorites
    {
        UIKitUnset = 0,
        EmptyFavoritesDashboardMedium = 1,
        EmptyFavoritesDashboardSmall = 2,
        FavoritesCategory = 3,
    }
}
