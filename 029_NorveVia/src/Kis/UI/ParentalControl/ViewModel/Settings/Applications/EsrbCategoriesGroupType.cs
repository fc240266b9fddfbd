/*
 * Groups of ESRB content categories; Other comes last, at value 6.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
  public enum EsrbCategoriesGroupType
  {
    ExplicitLanguage,
    Violence,
    Drugs,
    Gambling,
    SexualThemes,
    MultiplayerGames,
    Other
  }
}
