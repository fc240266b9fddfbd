namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    /// <summary>
    /// The weak settings list's state: loading, none found, some found, or the load failed.
    /// </summary>
    public enum WeakSettingListStates
    {
        Loading,
        Ok,
        HasWeakSettings,
        Failed
    }
}
