namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    /// <summary>
    /// What the KSN tile shows: KSN stopped, running, or running with HIPS requests filtered.
    /// </summary>
    public enum KsnSettingsTileStatus
    {
        Stopped,
        Running,
        RunningWithLimitation
    }
}
