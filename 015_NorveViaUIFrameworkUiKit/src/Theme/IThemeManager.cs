namespace NorveVia.UI.Framework.UiKit.Theme;

/// <summary>
/// The UI theme: the user's choice when there is one, the system's otherwise.
/// </summary>
public interface IThemeManager
{
    event ThemeChangedEventHandler ThemeChanged;

    ThemeName Theme { get; }

    ThemeName SystemTheme { get; }

    ThemeSource Source { get; }

    void SetUserTheme(ThemeName theme);

    void ResetUserTheme();
}
