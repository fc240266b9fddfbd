/*
 * Always returns RequestUser as the action for leaving a page with unsaved settings.
 */
namespace NorveVia.Platform.UI.Settings.Services.UnsavedSettings;

public sealed class SettingsBehaviorsProvider : ISettingsBehaviorsProvider
{
    public UnsavedSettingsAction GetLeavePageWithUnsavedSettingsAction()
    {
        return UnsavedSettingsAction.RequestUser;
    }
}
