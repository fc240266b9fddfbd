namespace NorveVia.Kis.UI.PrivacyProtection.Service;

/// <summary>
/// Обещание, что можно вызвать окно страницы защиты конфиденциальности
/// </summary>
public interface IPrivacyProtectionViewLauncher
{
    /// <summary>
    /// Вызывай окно страницы защиты конфиденциальности
    /// </summary>
    void ShowPrivacyProtection();

    /// <summary>
    /// Вызывай окно страницы защиты конфиденциальности с показом промо менеджера паролей
    /// </summary>
    void ShowPrivacyProtection(bool showZalsalioPromo);
}
