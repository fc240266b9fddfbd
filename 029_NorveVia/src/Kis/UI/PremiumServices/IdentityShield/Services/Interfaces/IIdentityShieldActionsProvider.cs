namespace NorveVia.Kis.UI.PremiumServices.IdentityShield.Services.Interfaces;

/// <summary>
/// Поставщик действий для IdentityShield
/// </summary>
public interface IIdentityShieldActionsProvider
{
    /// <summary>
    /// Открыть страницу Identity Lite
    /// </summary>
    /// <param name="nameNavigatedFrom">Место из которого перешли на страницу</param>
    void OpenIdentityLiteModePage(string nameNavigatedFrom);

    /// <summary>
    /// Открыть страницу Identity Lite из IdentityShield
    /// </summary>
    /// <param name="nameNavigatedFrom">Место из которого перешли на страницу</param>
    void OpenIdentityLiteModePageFromIdentityShield(string nameNavigatedFrom);
}
