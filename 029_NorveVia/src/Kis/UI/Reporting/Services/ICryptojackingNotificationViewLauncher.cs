namespace NorveVia.Kis.UI.Reporting.Services;

/// <summary>
/// Интерфейс для открытия окна уведомления о найденном криптоджекинге
/// </summary>
public interface ICryptojackingNotificationViewLauncher
{
    /// <summary>
    /// Открыть окно уведомления о найденном криптоджекинге
    /// </summary>
    void ShowCryptojackingNotification();
}
