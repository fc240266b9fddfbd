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
        // The tab the application-usage statistics and report open (no value given: the next one).
        Preferences,
    }
}
