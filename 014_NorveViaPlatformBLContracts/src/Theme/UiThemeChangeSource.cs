namespace NorveVia.Platform.BL.Contracts.Theme;

/// <summary>
/// Source of the theme change event — distinguishes manual from automatic changes.
/// </summary>
public enum UiThemeChangeSource
{
    /// <summary>
    /// User is zero, so a default-valued source reads as a manual change.
    /// </summary>
    User   = 0,
    System = 1,
}
