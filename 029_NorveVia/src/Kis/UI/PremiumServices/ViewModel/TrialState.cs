namespace NorveVia.Kis.UI.PremiumServices.ViewModel;

/// <summary>
/// Состояние "Пробной"
/// </summary>
public enum TrialState
{
    /// <summary>
    /// Отсутствует
    /// </summary>
    None,

    /// <summary>
    /// Пробная подписка
    /// </summary>
    TrialOptIn,

    /// <summary>
    /// Закончилась пробная подписка
    /// </summary>
    TrialOptOut
}
