using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.Ksde.UI.Settings.ViewModel.UiTheme
{
    /// <summary>
    /// Converts between Ksde's theme choice and the UI kit's theme name, as UiThemeSettingsViewModel
    /// calls it: OS maps to no theme name; unknown values throw.
    /// </summary>
    public static class UiThemeModeTypeExtensions
    {
        public static ThemeName? Cast(this UiThemeModeType uiTheme) =>
            uiTheme switch
            {
                UiThemeModeType.OS => null,
                UiThemeModeType.Light => ThemeName.Light,
                UiThemeModeType.Dark => ThemeName.Dark,
                _ => throw new UnexpectedValueException(uiTheme)
            };

        public static UiThemeModeType Cast(this ThemeName themeName) =>
            themeName switch
            {
                ThemeName.Light => UiThemeModeType.Light,
                ThemeName.Dark => UiThemeModeType.Dark,
                _ => throw new UnexpectedValueException(themeName)
            };
    }
}
