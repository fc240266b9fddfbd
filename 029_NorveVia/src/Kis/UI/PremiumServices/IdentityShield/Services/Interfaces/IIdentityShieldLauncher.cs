namespace NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;

/// <summary>
/// Поставщик действий для лаунчера IdentityShield
/// </summary>
public interface IIdentityShieldLauncher
{
    /// <summary>
    /// Открыть окно IdentityShield
    /// </summary>
    void ShowIdentityShield();
}
