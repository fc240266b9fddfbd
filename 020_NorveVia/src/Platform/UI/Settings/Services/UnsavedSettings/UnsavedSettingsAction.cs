/*
 * Ways to handle unsaved settings: ask the user, discard them, or confirm them.
 */
namespace NorveVia.Platform.UI.Settings.Services.UnsavedSettings
{
    public enum UnsavedSettingsAction
    {
        RequestUser,
        Discard,
        Confirm
    }
}
