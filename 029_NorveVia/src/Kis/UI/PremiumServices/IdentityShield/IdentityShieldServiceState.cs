namespace NorveVia.Kis.UI.PremiumServices.IdentityShield;

/// <summary>
/// Состояние сервиса IdentityShield
/// </summary>
public enum IdentityShieldServiceState
{
    /// <summary>
    /// Доступен
    /// </summary>
    Available,

    /// <summary>
    /// Недоступен
    /// </summary>
    NotAvailable,

    /// <summary>
    /// Неавторизован (требуется вход в учётную запись)
    /// </summary>
    Unauthorized,
}
