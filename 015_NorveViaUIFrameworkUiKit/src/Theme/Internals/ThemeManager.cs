using System;
using Microsoft.Win32;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Theme.Internals;

/// <summary>
/// The theme is the user's stored choice, or else the system's: the apps theme of the Windows
/// personalization settings. A change of those settings is followed while no user theme is set.
/// </summary>
public sealed class ThemeManager : IThemeManager
{
    private const string PersonalizeKey = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
    private const string AppsUseLightThemeValue = "AppsUseLightTheme";
    private const string SystemUsesLightThemeValue = "SystemUsesLightTheme";

    private readonly IThemeManagerDataStorage _storage;
    private ThemeName _systemTheme;
    private ThemeName _trayTheme;

    public ThemeManager(IThemeManagerDataStorage storage)
    {
        _storage = Guard.EnsureArgumentIsNotNull(storage, null, nameof(storage));
        _systemTheme = ReadTheme(AppsUseLightThemeValue);
        _trayTheme = ReadTheme(SystemUsesLightThemeValue);
        Source = _storage.UserTheme.HasValue ? ThemeSource.User : ThemeSource.None;
        SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
    }

    public event ThemeChangedEventHandler ThemeChanged;

    public ThemeName Theme => _storage.UserTheme ?? _systemTheme;

    public ThemeName SystemTheme => _systemTheme;

    public ThemeSource Source { get; private set; }

    public void SetUserTheme(ThemeName theme)
    {
        var oldTheme = Theme;
        _storage.UserTheme = theme;
        Source = ThemeSource.User;
        RaiseIfChanged(oldTheme);
    }

    public void ResetUserTheme()
    {
        var oldTheme = Theme;
        _storage.UserTheme = null;
        Source = ThemeSource.System;
        RaiseIfChanged(oldTheme);
    }

    private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
    {
        if (e.Category != UserPreferenceCategory.General)
        {
            return;
        }

        var oldTheme = Theme;
        var systemTheme = ReadTheme(AppsUseLightThemeValue);
        var trayTheme = ReadTheme(SystemUsesLightThemeValue);
        var source = systemTheme != _systemTheme ? ThemeSource.System : trayTheme != _trayTheme ? ThemeSource.TrayIconColorScheme : Source;
        _systemTheme = systemTheme;
        _trayTheme = trayTheme;
        if (_storage.UserTheme.HasValue)
        {
            return;
        }

        Source = source;
        RaiseIfChanged(oldTheme);
    }

    private void RaiseIfChanged(ThemeName oldTheme)
    {
        if (oldTheme != Theme)
        {
            ThemeChanged?.Invoke(this, new ThemeChangedEventArgs(oldTheme, Theme));
        }
    }

    /// <summary>
    /// Dark when the setting says the light theme is off; Light when it says on; Default without
    /// the setting.
    /// </summary>
    private static ThemeName ReadTheme(string valueName)
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(PersonalizeKey);
            return key?.GetValue(valueName) is int value ? (value == 0 ? ThemeName.Dark : ThemeName.Light) : ThemeName.Default;
        }
        catch (Exception e) when (e is PlatformNotSupportedException or System.Security.SecurityException or UnauthorizedAccessException)
        {
            return ThemeName.Default;
        }
    }
}
