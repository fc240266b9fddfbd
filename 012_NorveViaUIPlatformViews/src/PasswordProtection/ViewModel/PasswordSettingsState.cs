/*
 * Three password settings states; Create is the zero default value.
 */
namespace NorveVia.UI.Platform.Views.PasswordProtection.ViewModel
{
    public enum PasswordSettingsState
    {
        Create,
        Login,
        Edit,
    }
}
