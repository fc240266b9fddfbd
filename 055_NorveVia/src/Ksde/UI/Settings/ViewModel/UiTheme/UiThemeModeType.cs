/*
 * Theme mode choices; Light, declared first, is the zero default.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel.UiTheme
{
    public enum UiThemeModeType
    {
        Light,
        Dark,
        OS
    }
}
