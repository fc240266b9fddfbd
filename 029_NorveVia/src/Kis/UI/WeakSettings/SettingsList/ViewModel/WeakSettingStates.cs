namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    /// <summary>
    /// The state one weak settings row shows: its status, or the last operation's failure.
    /// </summary>
    public enum WeakSettingStates
    {
        NotFixed,
        Fixed,
        Ignored,
        Error,
        HasBlockingApplications
    }
}
