namespace NorveVia.Platform.BL.Contracts.Theme;

/// <summary>
/// UI color scheme.
/// </summary>
public enum UiTheme
{
    /// <summary>
    /// Light is value zero, so default(UiTheme) and uninitialised fields mean Light.
    /// </summary>
    Light = 0,
    Dark  = 1,
}
