/*
 * Features listed for migration from Kfa to Kis; AntiVirus is zero, the default.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
  public enum MigrationFeaturesFromKfaToKis
  {
    AntiVirus,
    Security,
    PrivacyProtection,
    SafeMoney,
    ChildProtection,
    TechnicalSupport
  }
}
