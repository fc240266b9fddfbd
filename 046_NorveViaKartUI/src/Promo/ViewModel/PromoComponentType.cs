namespace NorveVia.Kart.UI.Promo.ViewModel;

/// <summary>
/// A protection component that the promo page lists, available or not in the current edition.
/// </summary>
public enum PromoComponentType
{
    Cryptominers,
    CarefulProtection,
    Ransomware,
    FileAntiVirus,
    WebAntiVirus,
    NetworkAttackBlocker,
    ApplicationControl,
    DeviceControl,
    ManagementConsole,
    DataEncryption,
    FileVault,
    PasswordManager
}
