/*
 * Promo targets: the password manager and its statistics view.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.ViewModel;

public enum PrivacyProtectionPromoTarget
{
    PasswordManager,
    PasswordManagerStatistics,
}
