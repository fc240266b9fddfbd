namespace NorveVia.Kis.UI.PremiumServices.IdentityShield;

/// <summary>
/// Сервисы IdentityShield
/// </summary>
public enum IdentityShieldServices
{
    /// <summary>
    /// Сервис "Обнаружение поддельных данных"
    /// </summary>
    FakeIdentityMonitoring,

    /// <summary>
    /// Сервис "Обнаружение утечек в даркнете"
    /// </summary>
    DarkWebMonitoring,

    /// <summary>
    /// Сервис "Предотвращение мошенничества с кредитными картами"
    /// </summary>
    FinancialFraudMonitoring,

    /// <summary>
    /// Страхование от кражи личных данных
    /// </summary>
    IdentityTheftInsurance
}
