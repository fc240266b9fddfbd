/*
 * Modes of the migration banner, from one specific feature up to all, plus protection only.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
  public enum BannerMode
  {
    SpecificFeature,
    Some,
    All,
    OnlyProtection
  }
}
