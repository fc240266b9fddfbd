/*
 * Known user folders numbered explicitly from 0 to 9, so each value stays fixed whatever the
 * member order.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace
{
  public enum KnownFolder
  {
    Contacts = 0,
    Desktop = 1,
    Documents = 2,
    Downloads = 3,
    Favorites = 4,
    Links = 5,
    Music = 6,
    Pictures = 7,
    SavedSearches = 8,
    Videos = 9,
  }
}
