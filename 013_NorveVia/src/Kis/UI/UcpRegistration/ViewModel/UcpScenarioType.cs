namespace NorveVia.Kis.UI.UcpRegistration.ViewModel;

public enum UcpScenarioType
{
    /// <summary>
    /// Unknown is the default value.
    /// </summary>
    Unknown,
    Login,
    /// <summary>
    /// Все сценарии, которые у нас появляются в результате нажатия на кнопку "Создать УЗ".
    /// </summary>
    Registration,
    CheckAccountExistence
}
