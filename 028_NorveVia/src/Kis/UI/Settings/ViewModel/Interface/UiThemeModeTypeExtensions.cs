/*
 * Converts between the settings theme mode and the UI kit theme name. OS and Custom both map to
 * null, meaning no fixed theme, and null maps back to OS, so Custom does not survive a round trip.
 * Any other unmatched value throws UnexpectedValueException.
 */
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Theme;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public static class UiThemeModeTypeExtensions
    {
        public static ThemeName? Cast(this UiThemeModeType uiTheme) =>
            uiTheme switch
            {
                UiThemeModeType.OS => null,
                UiThemeModeType.Custom => null,
                UiThemeModeType.Light => ThemeName.Light,
                UiThemeModeType.Dark => ThemeName.Dark,
                _ => throw new UnexpectedValueException(uiTheme)
            };

        public static UiThemeModeType Cast(this ThemeName? themeName) =>
            themeName switch
            {
                null => UiThemeModeType.OS,
                ThemeName.Light => UiThemeModeType.Light,
                ThemeName.Dark => UiThemeModeType.Dark,
                _ => throw new UnexpectedValueException(themeName)
            };

        /// <summary>
        /// With no null case, this overload never yields OS.
        /// </summary>
        public static UiThemeModeType Cast(this ThemeName themeName) =>
            themeName switch
            {
                ThemeName.Light => UiThemeModeType.Light,
                ThemeName.Dark => UiThemeModeType.Dark,
                _ => throw new UnexpectedValueException(themeName)
            };
    }
}
