/*
 * Nine features the migration promo can present; FileAntiVirus is zero, the default.
 */
namespace NorveVia.Kis.UI.Migration.ViewModel
{
  public enum PromoFeature
  {
    FileAntiVirus,
    AdaptiveSecurity,
    PasswordManager,
    Vpn,
    PrivacyProtection,
    SafeMoney,
    WiFiProtection,
    FamilySharing,
    SafeKids
  }
}
