namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings
{
    /// <summary>
    /// Tabs of the parental control settings, numbered from 0 in this order.
    /// </summary>
    public enum SettingsTabId
    {
        ComputerUsage,
        Applications,
        Internet,
        WordsTracking,
    }
}
