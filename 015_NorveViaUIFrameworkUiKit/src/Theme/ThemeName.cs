namespace NorveVia.UI.Framework.UiKit.Theme;

/// <summary>
/// The UI themes; Default is the light look a system without a theme setting has.
/// </summary>
public enum ThemeName
{
    Default,
    Light,
    Dark,
}
