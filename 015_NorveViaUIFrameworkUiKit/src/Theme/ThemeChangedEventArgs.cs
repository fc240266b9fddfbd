using System;

namespace NorveVia.UI.Framework.UiKit.Theme;

public sealed class ThemeChangedEventArgs : EventArgs
{
    public ThemeChangedEventArgs(ThemeName oldTheme, ThemeName newTheme)
    {
        OldTheme = oldTheme;
        NewTheme = newTheme;
    }

    public ThemeName OldTheme { get; }

    public ThemeName NewTheme { get; }
}

public delegate void ThemeChangedEventHandler(IThemeManager sender, ThemeChangedEventArgs e);
