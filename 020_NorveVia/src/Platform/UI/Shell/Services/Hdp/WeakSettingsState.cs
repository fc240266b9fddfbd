/*
 * Four weak-settings states, separating no new findings from one or several.
 */
namespace NorveVia.Platform.UI.Shell.Services.Hdp;

public enum WeakSettingsState
{
    AllOk,
    NoNewWeakSettings,
    SingleWeakSetting,
    SeveralWeakSettings
}
