using System;

namespace NorveVia.Platform.BL.Contracts.Theme;

/// <summary>
/// Manages UI theme switching (Light/Dark).
/// </summary>
public interface IThemeManager
{
    /// <summary>
    /// Fires when the effective theme changes.
    /// </summary>
    event Action<UiThemeChangeSource> ThemeChanged;

    /// <summary>
    /// Current effective theme.
    /// </summary>
    UiTheme EffectiveTheme { get; }

    /// <summary>
    /// User's manual choice. null = automatic mode.
    /// </summary>
    UiTheme? UserTheme { get; set; }
}
