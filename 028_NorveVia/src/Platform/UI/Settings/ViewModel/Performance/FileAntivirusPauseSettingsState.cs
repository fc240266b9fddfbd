/*
 * File anti-virus pause choices: none, time period, startup, or both.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.Performance
{
    public enum FileAntivirusPauseSettingsState
    {
        DontPause,
        PauseAtTimePeriod,
        PauseAtApplicationStartup,
        PauseAtTimePeriodAndApplicationStartup
    }
}
