/*
 * Tells the caller what to do when the user leaves a page that has unsaved settings.
 */
namespace NorveVia.Platform.UI.Settings.Services.UnsavedSettings
{
    public interface ISettingsBehaviorsProvider
    {
        UnsavedSettingsAction GetLeavePageWithUnsavedSettingsAction();
    }
}
