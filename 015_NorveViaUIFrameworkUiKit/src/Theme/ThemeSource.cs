namespace NorveVia.UI.Framework.UiKit.Theme;

/// <summary>
/// Where the current theme comes from: nothing chosen yet, the user's choice, the system's app
/// theme, or the system's taskbar (tray icon) colour scheme.
/// </summary>
public enum ThemeSource
{
    None,
    User,
    System,
    TrayIconColorScheme,
}
