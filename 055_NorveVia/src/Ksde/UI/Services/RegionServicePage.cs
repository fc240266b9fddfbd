/*
 * Kinds of page on the regions service; Undefine is the zero default.
 */
namespace NorveVia.Ksde.UI.Services
{
    public enum RegionServicePage
    {
        Undefine,
        Generic,
        Favorites,
        Cinema,
        Download,
        Gaming,
        Double,
        HighlyAccessible
    }
}
