namespace NorveVia.Kis.UI.PrivacyProtection.ViewModel;

/// <summary>
/// Секции в актюальном состоянии
/// </summary>
public enum PrivacyProtectionSectionKind
{
    /// <summary>
    /// Общие
    /// </summary>
    General,

    /// <summary>
    /// Защита от рекламы
    /// </summary>
    AdsProtection,

    /// <summary>
    /// Безопасные данные
    /// </summary>
    DataSecurity
}
